using System;

namespace ElveVio.Utilities
{
    // Comparisons with the tolerance Tolerance (Revit's own geometric tolerance is about 1e-9 ft).
    public static class DoubleUtilities
    {
        public const double Tolerance = 1e-6;

        public static bool IsDoublesEqual(this double a, double b) => Math.Abs(a - b) < Tolerance;

        public static bool IsMoreOrEqual(this double a, double b) => a > b || IsDoublesEqual(a, b);

        public static bool IsMoreAndNotEqual(this double a, double b) => a > b && !IsDoublesEqual(a, b);

        public static bool IsLessOrEqual(this double a, double b) => a < b || IsDoublesEqual(a, b);

        public static bool IsLessAndNotEqual(this double a, double b) => a < b && !IsDoublesEqual(a, b);

        // value within [min, max] (either order), ends included
        public static bool IsBetween(double value, double min, double max)
        {
            return IsMoreOrEqual(value, Math.Min(min, max)) && IsLessOrEqual(value, Math.Max(min, max));
        }
    }
}
