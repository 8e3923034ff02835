/*
 * Collects string constants for quantity labels such as molar flow, mass flow, temperature,
 * pressure and duty, so callers can refer to them by name.
 */
namespace CommonHelper
{
    public static class Constant
    {
        public const string MolarFlow = "Molar Flow";

        public const string MassFlow  = "Mass Flow";

        public const string Temperature = "Temperature";

        public const string Pressure = "Pressure";

        public const string OutletDewpointMargin = "Outlet Dewpoint Margin";

        public const string PhaseCompMoleFracOverallOxygen = "Phase Comp Mole Frac (Overall-Oxygen)";

        public const string Duty = "Duty";
    }
}
