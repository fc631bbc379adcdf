/*
 * Converts internal Revit values to millimeters, inches or degrees by fixed factors, or to any
 * display unit through UnitUtils. Every result then passes through one shared Round step.
 */
using System;
using Autodesk.Revit.DB;

namespace ElveVio.Revit.UnitUtilities
{
    // Revit internal units (feet, radians) to display units. "WithRounding" rounds to DefaultDigits,
    // "Specified" to the digits given. fixNegativeZero turns -0 into 0. The document is not needed for fixed units.
    public static class MyUnit
    {
        public const int DefaultDigits = 2;
        /// <summary>
        /// One foot is 304.8 mm and 12 inches, e.g. 0.5 ft gives 152.4 mm and 6 inches.
        /// </summary>
        const double MmPerFoot = 304.8, InchesPerFoot = 12d, DegPerRad = 180d / Math.PI;

        static double Round(double v, int digits, bool round = true, bool fixNegativeZero = true)
        {
            // Midpoints round away from zero, e.g. 0.125 with two digits gives 0.13, where the
            // default banker's rounding would give 0.12.
            if (round) v = Math.Round(v, digits, MidpointRounding.AwayFromZero);
            // Since -0 equals 0 in comparison, any zero result, e.g. -0.001 rounded to -0, comes
            // back as positive 0 and prints without a minus sign.
            return fixNegativeZero && v == 0 ? 0d : v;
        }

        public static double ConvertFromApiWithRounding(double value, DisplayUnitType unit, UnitType unitType, Document doc, bool round = true, bool fixNegativeZero = true)
        {
            // unitType and doc are not read; the value goes through
            // UnitUtils.ConvertFromInternalUnits with the given display unit and is rounded to
            // DefaultDigits.
            return Round(UnitUtils.ConvertFromInternalUnits(value, unit), DefaultDigits, round, fixNegativeZero);
        }

        public static double ConvertToMillimetersFromApiWithRounding(this double value, Document doc = null, bool round = true, bool fixNegativeZero = true)
        {
            return Round(value * MmPerFoot, DefaultDigits, round, fixNegativeZero);
        }

        public static double ConvertToMillimetersFromApiWithRoundingSpecified(this double value, Document doc = null, int digits = DefaultDigits)
        {
            return Round(value * MmPerFoot, digits);
        }

        public static double ConvertToDecimalDegreesFromApiWithRounding(double value, Document doc, bool round = true, bool fixNegativeZero = true)
        {
            return Round(value * DegPerRad, DefaultDigits, round, fixNegativeZero);
        }

        public static double ConvertToDecimalDegreesFromApiWithRoundingSpecified(this double value, Document doc = null, int digits = DefaultDigits)
        {
            return Round(value * DegPerRad, digits);
        }

        public static double ConvertToDecimalInchesFromApiWithRoundingSpecified(this double value, Document doc = null, int digits = DefaultDigits)
        {
            return Round(value * InchesPerFoot, digits);
        }
    }
}
