/*
 * Represents one line of a WUP operation list and builds it from Revit geometry. A point is
 * projected onto the layer plane and measured inward from the frame's left, bottom and back
 * bounding planes. The values are converted from feet to rounded millimetres, and ToString prints
 * the line. Start-reference lines (PSG, PAF, PSF) carry only a code. A PB arc keeps its midpoint
 * in lx/ly/lz and its end in lx1/ly1, so arcs are made from two point calculations.
 */
using System;
using System.Globalization;
using Autodesk.Revit.DB;
using ElveVio.Geometry;
using ElveVio.GeometryAnalyzer.ValueObjects;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using ElveVio.Revit.UnitUtilities;

namespace ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.WupMachine
{
    // One WUP operation line. Coordinates in mm: lx from the frame's left plane, ly from its bottom plane, lz from its back plane.
    public class ComponentOperation
    {
        public ComponentOperationType OperationType { get; set; }
        public double lx { get; set; }
        public double ly { get; set; }
        public double lz { get; set; }
        public double lx1 { get; set; } // PB: the arc's end point
        public double ly1 { get; set; }
        public double Depth0 { get; set; } // tool depth range from the layer plane
        public double Depth1 { get; set; }
        public int Code { get; set; } // start lines: the start number; points: the control code
        public double Tilt { get; set; }

        /// <summary>
        /// PAF maps to PAFRef; every other trimming type becomes PSGRef.
        /// </summary>
        public static ComponentOperation CreateStartOperationRef(TrimmingOperationType commandCode, int operationStart) => new ComponentOperation
        {
            OperationType = commandCode == TrimmingOperationType.PAF ? ComponentOperationType.PAFRef : ComponentOperationType.PSGRef, Code = operationStart
        };

        public static ComponentOperation CalculatePPOperationForPoint(Document doc, BoundingPlanes bp, XYZ point, Plane layerPlane, double depth0, double depth1, int controlCode, double tilt)
        {
            // After projection, each coordinate is the signed distance inside a bounding plane.
            // For example, a left plane at the origin with normal (-1,0,0) and a point at x = 2 ft
            // gives 2 ft, which is 609.6 mm before rounding.
            var p = layerPlane.PointProjectionOnPlane(point);
            return new ComponentOperation
            {
                OperationType = ComponentOperationType.PP, lx = Mm(Inside(bp.Left, p), doc), ly = Mm(Inside(bp.Bottom, p), doc), lz = Mm(Inside(bp.Back, p), doc),
                Depth0 = Mm(depth0, doc), Depth1 = Mm(depth1, doc), Code = controlCode, Tilt = tilt
            };
        }

        public static ComponentOperation CreateArcOperation(Document doc, BoundingPlanes bp, Curve arc, XYZ arcMiddlePoint, Plane layerPlane, double depth0, double depth1, int controlCode, double tilt)
        {
            // The arc's midpoint supplies lx/ly/lz, depths, code and tilt. Only the x and y of the
            // end point's calculation are kept.
            var op = CalculatePPOperationForPoint(doc, bp, arcMiddlePoint, layerPlane, depth0, depth1, controlCode, tilt);
            var end = CalculatePPOperationForPoint(doc, bp, arc.GetEndPoint(1), layerPlane, depth0, depth1, controlCode, tilt);
            op.OperationType = ComponentOperationType.PB;
            op.lx1 = end.lx;
            op.ly1 = end.ly;
            return op;
        }

        /// <summary>
        /// Each axis may differ by less than 0.05 mm. For example, 100.00 and 100.04 count as
        /// equal, but 100.00 and 100.06 do not.
        /// </summary>
        public static bool AreLxLyLzEqual(ComponentOperation a, ComponentOperation b) =>
            Math.Abs(a.lx - b.lx) < 0.05 && Math.Abs(a.ly - b.ly) < 0.05 && Math.Abs(a.lz - b.lz) < 0.05;

        public bool IsArcPPOperation() => OperationType == ComponentOperationType.PB;

        // distance of the point from the plane on the side opposite to its (outward) normal
        internal static double Inside(Plane plane, XYZ p) => (plane.Origin - p).DotProduct(plane.Normal);

        internal static double Mm(double feet, Document doc) => feet.ConvertToMillimetersFromApiWithRounding(doc, true, true);

        public override string ToString()
        {
            // The invariant culture always writes '.' as the decimal point, which keeps numbers
            // from clashing with the ',' field separator. "0.##" rounds to two places and drops
            // trailing zeros, so 12.50 becomes "12.5", 3.456 becomes "3.46" and 4 becomes "4".
            string F(double d) => d.ToString("0.##", CultureInfo.InvariantCulture);
            switch (OperationType)
            {
                // Start-reference lines print only their keyword and start number.
                case ComponentOperationType.PSGRef: return "PSG " + Code;
                case ComponentOperationType.PAFRef: return "PAF " + Code;
                case ComponentOperationType.PSF: return "PSF " + Code;
                // PB has nine fields, with the end point's lx1 and ly1 inserted after lz.
                case ComponentOperationType.PB: return $"PB {F(lx)},{F(ly)},{F(lz)},{F(lx1)},{F(ly1)},{F(Depth0)},{F(Depth1)},{Code},{F(Tilt)}";
                // Any other type, such as PP, prints its enum name followed by seven fields.
                default: return $"{OperationType} {F(lx)},{F(ly)},{F(lz)},{F(Depth0)},{F(Depth1)},{Code},{F(Tilt)}";
            }
        }
    }
}
