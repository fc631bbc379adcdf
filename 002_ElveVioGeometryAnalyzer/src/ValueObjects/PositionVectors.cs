/*
 * Holds the six outward side directions of a member or sheet, with machine-side names for four of
 * them.
 */
using Autodesk.Revit.DB;

namespace ElveVio.GeometryAnalyzer.ValueObjects
{
    // Outward directions of the six sides of a member or sheet.
    public class PositionVectors
    {
        public XYZ Left { get; set; }
        public XYZ Right { get; set; }
        public XYZ Bottom { get; set; }
        public XYZ Top { get; set; }
        public XYZ Back { get; set; }
        public XYZ Front { get; set; }

        public XYZ FenceSide => Front;
        public XYZ FenceSideOp => Back;
        public XYZ TopSide => Top;
        public XYZ TableSide => Bottom;

        /// <summary>
        /// Makes a shallow copy, so sides can be reassigned on the clone without touching the
        /// original.
        /// </summary>
        public PositionVectors Clone() => (PositionVectors)MemberwiseClone();
    }
}
