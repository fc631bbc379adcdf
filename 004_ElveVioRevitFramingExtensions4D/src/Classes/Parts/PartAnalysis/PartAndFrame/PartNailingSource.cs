/*
 * Turns a frame member, or ready-made curves, into the line along which a sheet is nailed. For a
 * member, Create measures points on the member's solid edges along the sheathing direction and
 * across it. It then moves the location line onto the middle of the face nearest the sheathing and
 * keeps the member's width and two outward-facing side planes. GenerateInflatedBeamSolid then
 * builds a solid from that face, and InitIntersectWithBeamSolid appends the pieces of a curve that
 * fall inside it. The curve overload skips all of this and keeps the curves as given.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.ElementExtentions;
using ElveVio.Geometry;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame
{
    // A frame member under a part (its centre line on the face towards the sheathing, clipped to the part), or nailing lines given directly.
    public class PartNailingSource
    {
        public FamilyInstance Element { get; set; }
        public Curve ElementLcCurve { get; private set; }
        public Curve ElementCurve { get; set; }
        public List<Curve> ElementCurvesClipedToPart { get; set; } = new List<Curve>();
        public List<Curve> ElementCurvesClipedToPartAndElementSolid { get; set; } = new List<Curve>();
        public Plane RightSidePlane { get; private set; }
        public Plane LeftSidePlane { get; private set; }
        public double Width { get; private set; }
        public Solid InflatedBeamSolid { get; set; }
        public Solid InflatedPartSolid { get; set; }
        public PartEdgeInfo EdgeInfo { get; set; }
        /// <summary>
        /// The sheathing direction passed to the member overload of Create;
        /// GenerateInflatedBeamSolid reuses it to pick the face.
        /// </summary>
        private XYZ _direction;

        // direction: from the frame to the sheathing; null when the member has no straight location line or no solid.
        public static PartNailingSource Create(FamilyInstance beam, XYZ direction)
        {
            var lc = LocationUtils.GetLocationCurveCurve(beam) as Line;
            // Points sampled along every edge of the visible solids; their extremes give the
            // member's extent along the direction and across it.
            var pts = beam.GetVisibleSolids().SelectMany(s => s.Edges.Cast<Edge>()).SelectMany(e => e.Tessellate()).ToList();
            if (lc == null || pts.Count == 0) return null;
            // side is perpendicular to both the member axis and the sheathing direction, so s0..s1
            // spans the member's width; e.g. axis X with direction Z gives side X×Z = -Y.
            XYZ side = lc.Direction.CrossProduct(direction).Normalize();
            double top = pts.Max(p => p.DotProduct(direction)), s0 = pts.Min(p => p.DotProduct(side)), s1 = pts.Max(p => p.DotProduct(side));
            XYZ o = lc.GetEndPoint(0);
            // Shift from the location line's start to the top along direction and to the width's
            // midpoint across it; e.g. a start at side 0 with s0 = -0.1 and s1 = 0.3 moves 0.1
            // sideways.
            var move = direction * (top - o.DotProduct(direction)) + side * ((s0 + s1) / 2 - o.DotProduct(side));
            return new PartNailingSource
            {
                Element = beam, ElementLcCurve = lc, _direction = direction, Width = s1 - s0,
                ElementCurve = lc.CreateTransformed(Transform.CreateTranslation(move)),
                RightSidePlane = PlaneUtils.NewPlane(side, o + side * (s1 - o.DotProduct(side))),
                LeftSidePlane = PlaneUtils.NewPlane(side.Negate(), o + side * (s0 - o.DotProduct(side))),
            };
        }

        // Nailing lines computed elsewhere (part contour), taken as they are.
        public static PartNailingSource Create(List<Curve> curves, PartEdgeInfo edgeInfo = null)
        {
            // Null curves are dropped first, so a list holding only nulls gives no source, as does
            // a null or empty list.
            curves = curves?.Where(c => c != null).ToList();
            if (curves == null || curves.Count == 0) return null;
            // The first curve serves as both location and element curve; the clipped-to-solid list
            // is a separate copy, so later AddRange calls leave ElementCurvesClipedToPart
            // unchanged.
            return new PartNailingSource { EdgeInfo = edgeInfo, ElementLcCurve = curves[0], ElementCurve = curves[0], ElementCurvesClipedToPart = curves, ElementCurvesClipedToPartAndElementSolid = curves.ToList() };
        }

        // The member's face towards the sheathing extruded along direction by depth.
        public PartNailingSource GenerateInflatedBeamSolid(XYZ direction, double depth)
        {
            // The builder picks the face by the direction stored in Create, while the extrusion
            // uses the direction and depth passed here.
            InflatedBeamSolid = BeamInflatedSolidForNailingBuilder.Create().SetDirection(_direction).SetExtrusionData(direction, depth).Build(Element);
            return this;
        }

        public void InitIntersectWithBeamSolid(Curve curve)
        {
            // Nothing is added before GenerateInflatedBeamSolid has set a solid, or for a null
            // curve.
            if (InflatedBeamSolid == null || curve == null) return;
            // Only the segments inside the solid are appended, and repeated calls add to the same
            // list.
            ElementCurvesClipedToPartAndElementSolid.AddRange(InflatedBeamSolid.IntersectWithCurve(curve,
                new SolidCurveIntersectionOptions { ResultType = SolidCurveIntersectionMode.CurveSegmentsInside }));
        }

        // The point lies between the member's side planes.
        public bool IsInLeftRightBoundaries(XYZ point) =>
            RightSidePlane != null && point.DotProduct(RightSidePlane.Normal) <= RightSidePlane.Origin.DotProduct(RightSidePlane.Normal) + 1e-6
            && point.DotProduct(LeftSidePlane.Normal) <= LeftSidePlane.Origin.DotProduct(LeftSidePlane.Normal) + 1e-6;
    }
}
