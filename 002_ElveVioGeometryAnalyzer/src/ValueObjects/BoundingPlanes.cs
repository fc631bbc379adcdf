/*
 * Models an oriented box as six planes with outward normals and derives corners, edge lines, the
 * centre, a solid and clipped curves from them. Most queries go through the fixed order Left,
 * Right, Top, Bottom, Front, Back (All) and the matching Positions list, so both lists must keep
 * that order. Planes can be replaced, moved by OffsetPlane or left null, and NotEmpty tells
 * whether all six are set.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.Enums;

namespace ElveVio.GeometryAnalyzer.ValueObjects
{
    // Six planes bounding a member, sheet or frame; normals point outward.
    // Left/Right close the length, Top/Bottom the height, Front/Back the thickness.
    public class BoundingPlanes
    {
        const double Tol = 1e-6;
        public Plane Left { get; set; }
        public Plane Right { get; set; }
        public Plane Top { get; set; }
        public Plane Bottom { get; set; }
        public Plane Front { get; set; }
        public Plane Back { get; set; }
        /// <summary>
        /// These corner points are only stored; nothing in this class fills them.
        /// </summary>
        public XYZ BLP { get; set; }
        public XYZ TLP { get; set; }
        public XYZ TRP { get; set; }
        public XYZ BRP { get; set; }

        public BoundingPlanes() { }
        /// <summary>
        /// Parameters are in order Left, Right, Top, Bottom, Front, Back.
        /// </summary>
        public BoundingPlanes(Plane interiorDominatedBoundingPlanes, Plane exteriorDominatedBoundingPlanes, Plane topDominatedBoundingPlanes,
            Plane bottomDominatedBoundingPlanes, Plane fenceSide, Plane actualFenceSide)
        {
            Left = interiorDominatedBoundingPlanes; Right = exteriorDominatedBoundingPlanes;
            Top = topDominatedBoundingPlanes; Bottom = bottomDominatedBoundingPlanes;
            Front = fenceSide; Back = actualFenceSide;
        }

        public bool NotEmpty => All.All(p => p != null);
        /// <summary>
        /// Builds a fresh list on each call; its order is the index used by Positions and
        /// OffsetPlane.
        /// </summary>
        List<Plane> All => new List<Plane> { Left, Right, Top, Bottom, Front, Back };

        // Machine sides of a member: it lies on the table with its fence side against the fence.
        public Plane FenceSide => Front;
        public Plane FenceSideOp => Back;
        public Plane TopSide => Top;
        public Plane TableSide => Bottom;
        // Lengths along the member are measured from its right end.
        public Plane StartPlaneForDistance => Right;

        /// <summary>
        /// Runs through the centre from the Left plane to the Right one, so its length is the box
        /// length.
        /// </summary>
        public Curve CenterL => Line.CreateBound(Project(Left, Center), Project(Right, Center));
        public Curve CenterH => Line.CreateBound(Project(Bottom, Center), Project(Top, Center));
        public Curve TableFenceL => Edge(Bottom, Front);
        public Curve BoardTopFenceL => Edge(Top, Front);
        public Curve TableFenceOpositeL => Edge(Bottom, Back);
        public Curve BoardTopOpositeFenceL => Edge(Top, Back);

        public XYZ Center
        {
            get
            {
                // For each pair of opposite planes, shifts c along the second plane's normal to
                // the midpoint between them; for example, Left at x=0 and Right at x=4 put c.x at
                // 2. The shifts stay independent only when the normals are mutually perpendicular,
                // and all six planes must be set.
                XYZ c = Left.Origin;
                foreach (var pair in new[] { new[] { Left, Right }, new[] { Bottom, Top }, new[] { Back, Front } })
                {
                    XYZ n = pair[1].Normal;
                    double mid = (n.DotProduct(pair[0].Origin) + n.DotProduct(pair[1].Origin)) / 2;
                    c = c + n * (mid - n.DotProduct(c));
                }
                return c;
            }
        }

        // Corners BL, TL, TR, BR where the left/right and bottom/top planes cross the given plane.
        public List<XYZ> GetCornerPointsOfPlanesIntersectingPlane(Plane plane)
        {
            var res = new List<XYZ> { Intersect(Left, Bottom, plane), Intersect(Left, Top, plane), Intersect(Right, Top, plane), Intersect(Right, Bottom, plane) };
            return res.Any(p => p == null) ? null : res;
        }

        public Plane FindPlaneByNormal(XYZ normal) => FindPlaneByNormal(normal, out _);
        // anyDirection: also the plane facing the opposite way.
        public Plane FindPlaneByNormal(XYZ normal, bool anyDirection) => FindPlaneByNormal(normal) ?? (anyDirection ? FindPlaneByNormal(normal.Negate()) : null);
        public Plane FindPlaneByNormal(XYZ normal, out CutPosition position)
        {
            position = CutPosition.NULL;
            var planes = All; var positions = Positions;
            for (int i = 0; i < planes.Count; i++)
            {
                // The input is normalised and compared with each outward normal in list order, and
                // the first match within 1e-6 wins. An inward-pointing normal matches nothing.
                if (planes[i] != null && normal != null && planes[i].Normal.IsAlmostEqualTo(normal.Normalize(), 1e-6))
                {
                    position = positions[i];
                    return planes[i];
                }
            }
            return null;
        }
        public CutPosition FindPositionByNormal(XYZ normal)
        {
            FindPlaneByNormal(normal, out CutPosition position);
            return position;
        }
        public Plane GetBoundingPlaneByPosition(CutPosition position)
        {
            int i = Positions.IndexOf(position);
            // Positions not in the list, such as NULL or Unknown, give null.
            return i < 0 ? null : All[i];
        }
        /// <summary>
        /// Follows the same order as All, so the sixth entry, BottomMin, stands for the Back plane
        /// and FenceSide for Front.
        /// </summary>
        static List<CutPosition> Positions => new List<CutPosition> { CutPosition.Left, CutPosition.Right, CutPosition.TopSide, CutPosition.Bottom, CutPosition.FenceSide, CutPosition.BottomMin };

        // The two planes that bound the given side across its width.
        public void FindLeftRightSidePlanesForCutPossition(CutPosition position, ref Plane left, ref Plane right)
        {
            var plane = GetBoundingPlaneByPosition(position);
            // When the position has no plane, left and right keep their values, unlike the plane
            // overload, which clears them.
            if (plane != null) FindLeftRightSidePlanesForCutPossition(plane, ref left, ref right);
        }
        public void FindLeftRightSidePlanesForCutPossition(Plane plane, ref Plane left, ref Plane right)
        {
            left = right = null;
            if (plane == null) return;
            XYZ n = plane.Normal;
            // Sides across the top, bottom or ends are bounded by Back and Front, and the front
            // and back faces by Bottom and Top. Any other plane leaves both null.
            if (Parallel(n, Top.Normal) || Parallel(n, Left.Normal)) { left = Back; right = Front; }
            else if (Parallel(n, Front.Normal)) { left = Bottom; right = Top; }
        }

        public void OffsetPlane(XYZ direction, double distance)
        {
            var planes = All;
            for (int i = 0; i < planes.Count; i++)
            {
                // Every plane whose outward normal equals direction moves by distance along it, so
                // a positive distance grows the box; for example, the Right normal and 0.1
                // lengthen it by 0.1.
                if (planes[i] != null && planes[i].Normal.IsAlmostEqualTo(direction.Normalize(), 1e-6))
                {
                    var moved = Plane.CreateByNormalAndOrigin(planes[i].Normal, planes[i].Origin + planes[i].Normal * distance);
                    switch (i)
                    {
                        case 0: Left = moved; break;
                        case 1: Right = moved; break;
                        case 2: Top = moved; break;
                        case 3: Bottom = moved; break;
                        case 4: Front = moved; break;
                        default: Back = moved; break;
                    }
                }
            }
        }

        public bool IsPointInside(XYZ point) => IsPointInside(point, true, Tol);
        public bool IsPointInside(XYZ point, bool includeBoundary, double tolerance)
        {
            // Null planes are skipped, which leaves the box open on those sides.
            foreach (var p in All.Where(x => x != null))
            {
                double d = p.Normal.DotProduct(point - p.Origin);
                // d is the signed distance, positive outside. With includeBoundary, a point up to
                // tolerance outside still counts; without it, a point must lie at least tolerance
                // inside every plane, so d = 0 is inside only in the first case.
                if (includeBoundary ? d > tolerance : d > -tolerance) return false;
            }
            return true;
        }

        // The eight box corners.
        public List<XYZ> Corners() => new[] { Left, Right }.SelectMany(a => new[] { Top, Bottom }.SelectMany(b => new[] { Front, Back }
            .Select(c => Intersect(a, b, c)))).Where(p => p != null).ToList();

        // The box as a solid: the front rectangle extruded to the back.
        public Solid GetSolid()
        {
            var c = GetCornerPointsOfPlanesIntersectingPlane(Front);
            if (c == null) return null;
            // Forms the closed rectangle BL, TL, TR, BR on the front plane.
            var loop = CurveLoop.Create(Enumerable.Range(0, 4).Select(i => (Curve)Line.CreateBound(c[i], c[(i + 1) % 4])).ToList());
            // Extrudes along the Back normal by the front-to-back distance, which is positive
            // while Back lies beyond Front.
            return GeometryCreationUtilities.CreateExtrusionGeometry(new List<CurveLoop> { loop }, Back.Normal, Back.Normal.DotProduct(Back.Origin - Front.Origin));
        }

        // The parts of the curves inside the box (lines are clipped, other curves kept when their middle is inside).
        public List<Curve> TrimCurves(List<Curve> curves)
        {
            var res = new List<Curve>();
            foreach (var c in curves ?? new List<Curve>())
            {
                // Non-line curves are kept whole or dropped according to the point at normalised
                // parameter 0.5.
                if (!(c is Line l)) { if (IsPointInside(c.Evaluate(0.5, true), true, 1e-4)) res.Add(c); continue; }
                XYZ a = l.GetEndPoint(0), d = l.GetEndPoint(1) - a;
                double t0 = 0, t1 = 1;
                foreach (var p in All.Where(x => x != null))
                {
                    // The line is a + d·t for t from 0 to 1; fa is the start's signed distance to
                    // the plane and fd its change over the whole line.
                    double fa = p.Normal.DotProduct(a - p.Origin), fd = p.Normal.DotProduct(d);
                    // A line parallel to a plane and more than 1e-4 outside it is rejected by
                    // making t1 negative.
                    if (System.Math.Abs(fd) < 1e-12) { if (fa > 1e-4) t1 = -1; continue; }
                    double t = -fa / fd;
                    // Leaving a plane lowers t1 and entering one raises t0. For example, a line
                    // from x=-1 to x=3 against planes x=0 and x=2 gives t0=0.25 and t1=0.75,
                    // keeping x from 0 to 2.
                    if (fd > 0) t1 = System.Math.Min(t1, t); else t0 = System.Math.Max(t0, t);
                }
                // The line is kept only when more than 1e-4 of it remains, which also drops lines
                // whose t1 fell below t0.
                if ((t1 - t0) * d.GetLength() > 1e-4) res.Add(Line.CreateBound(a + d * t0, a + d * t1));
            }
            return res;
        }

        /// <summary>
        /// Assumes unit vectors and holds for equal or opposite directions.
        /// </summary>
        static bool Parallel(XYZ a, XYZ b) => System.Math.Abs(System.Math.Abs(a.DotProduct(b)) - 1) < Tol;
        static XYZ Project(Plane p, XYZ x) => x - p.Normal * p.Normal.DotProduct(x - p.Origin);
        Curve Edge(Plane a, Plane b)
        {
            XYZ s = Intersect(Left, a, b), e = Intersect(Right, a, b);
            return s == null || e == null ? null : Line.CreateBound(s, e);
        }

        // Point common to three planes (null when two are parallel).
        public static XYZ Intersect(Plane p1, Plane p2, Plane p3)
        {
            XYZ n1 = p1.Normal, n2 = p2.Normal, n3 = p3.Normal;
            double det = n1.DotProduct(n2.CrossProduct(n3));
            if (System.Math.Abs(det) < Tol) return null;
            // Solves with the triple-product formula; for example, planes x=1, y=2 and z=3 with
            // axis normals give det 1 and the point (1, 2, 3). det is also near zero when the
            // three normals lie in one plane.
            return (n2.CrossProduct(n3) * n1.DotProduct(p1.Origin) + n3.CrossProduct(n1) * n2.DotProduct(p2.Origin)
                + n1.CrossProduct(n2) * n3.DotProduct(p3.Origin)) / det;
        }
    }
}
