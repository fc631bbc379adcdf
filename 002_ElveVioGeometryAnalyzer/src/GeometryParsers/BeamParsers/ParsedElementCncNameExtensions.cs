/*
 * Thin wrappers over CNCElementCollection that return a parsed element's part name and number,
 * either as strings or as integers.
 */
using ElveVio.ElementExtentions.StorageClasses.CNC;
using ElveVio.ElementUtils;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers
{
    // CNC part name and number of a parsed element (its "CNC" parameters, else its id).
    public static class ParsedElementCncNameExtensions
    {
        public static string BeamCNCPartNameOrId(this IParsedElement element) => CNCElementCollection.GetCNCPartNameOrId(element.E);
        public static string BeamCNCPartNumberOrId(this IParsedElement element) => CNCElementCollection.GetCNCPartNumberOrId(element.E);
        /// <summary>
        /// Returns -1 when the number is not an integer or equals the element id, so a value like
        /// the id fallback counts as no part number; e.g. id 4512 with no part number gives -1.
        /// </summary>
        public static int BeamCNCPartNumberAsInt(this IParsedElement element) =>
            int.TryParse(CNCElementCollection.GetCNCPartNumberOrId(element.E), out int n) && n.ToString() != element.E.Id.IntegerValue.ToString() ? n : -1;
        /// <summary>
        /// Unlike the method above, this one keeps the id fallback as an integer, and a non-numeric
        /// part number also falls back to the id.
        /// </summary>
        public static int BeamCNCPartNumberOrIdInteger(this IParsedElement element) =>
            int.TryParse(element.BeamCNCPartNumberOrId(), out int n) ? n : element.E.Id.IntegerValue;
    }
}
