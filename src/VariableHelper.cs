/*
 * Compares doubles while treating special values as empty or matching.
 */
using System;

namespace CommonHelper
{
    public static class VariableHelper
    {
        public static bool IsSulsimDoubleValueEmpty(this double value)
        {
            // Any value within 1e-9 of -9.9E-09 counts as empty.
            if (Math.Abs(value - -9.9E-09) < 1.0E-09)
            {
                return true;
            }

            return false;
        }

        public static bool IsSameValue(double a, double b)
        {
            if (double.IsNaN(a) && double.IsNaN(b))
            {
                return true;
            }

            // The check is one-way: -32767 in a matches NaN in b, but NaN in a and -32767 in b
            // returns false below. Other values match when they differ by less than 1e-8.
            if (a == -32767 && double.IsNaN(b))
            {
                return true;
            }

            if (double.IsNaN(a) || double.IsNaN(b))
            {
                return false;
            }

            if (Math.Abs(a - b) < 1.0E-08)
            {
                return true;
            }

            return false;
        }
    }
}
