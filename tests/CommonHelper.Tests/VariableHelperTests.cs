/*
 * Checks the floating-point helpers: the empty-marker test uses a tolerance of about one nano, and
 * IsSameValue treats NaN and near-equal values as the same.
 */
using Xunit;

namespace CommonHelper.Tests
{
    public class VariableHelperTests
    {
        /// <summary>
        /// An offset of 0.9E-09 from the marker still counts as empty; 1.1E-09 does not.
        /// </summary>
        [Theory]
        [InlineData(-9.8999999999999996E-09 + 0.9E-09, true)]
        [InlineData(-9.8999999999999996E-09 + 1.1E-09, false)]
        public void EmptyMarkerMatchesWithinOneNano(double value, bool expected)
        {
            Assert.Equal(expected, value.IsSulsimDoubleValueEmpty());
        }

        /// <summary>
        /// The rule is not symmetric: -32767 against NaN is the same, but NaN against -32767 is
        /// not. A difference of 9E-09 counts as the same and 2E-08 does not.
        /// </summary>
        [Theory]
        [InlineData(double.NaN, double.NaN, true)]
        [InlineData(-32767, double.NaN, true)]
        [InlineData(double.NaN, -32767, false)]
        [InlineData(1.000000009, 1.0, true)]
        [InlineData(1.00000002, 1.0, false)]
        public void IsSameValueRules(double a, double b, bool expected)
        {
            Assert.Equal(expected, VariableHelper.IsSameValue(a, b));
        }
    }
}
