using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations;
using ElveVio.GeometryAnalyzer.ValueObjects;
using ElveVio.Revit.FramingExtensions4D.Classes.Profile;

namespace ElveVio.GeometryAnalyzer.Utils
{
    public static class BoundingPlanesUtils
    {
        // Box, with sides along the frame vectors, of the solid the face bounds (the faces reached over shared edges),
        // so a sheet's front face gives its thickness too.
        public static BoundingPlanes DefineBoundingPlanesForFace(PlanarFace face, FrameVectors fv)
        {
            if (face == null || fv == null) return null;
            var faces = new HashSet<Face> { face };
            var todo = new Stack<Face>(faces);
            var pts = new List<XYZ>();
            while (todo.Count > 0)
                foreach (var e in todo.Pop().EdgeLoops.Cast<EdgeArray>().SelectMany(l => l.Cast<Edge>()))
                {
                    pts.AddRange(e.Tessellate());
                    foreach (var f in new[] { e.GetFace(0), e.GetFace(1) })
                        if (f != null && faces.Add(f)) todo.Push(f);
                }
            return pts.Count == 0 ? null : Box(pts, fv.GetPV(fv.Normal));
        }

        // Box of a member, from its solid.
        public static BoundingPlanes CreateBoundingPlanes(FamilyInstance beam) => new BeamParser(null).Parse(beam, Transform.Identity)?.BP;

        // The box around all boxes, with sides along the frame vectors.
        public static BoundingPlanes CreateBoundingPlanes(this List<BoundingPlanes> boxes, FrameVectors fv)
        {
            var pts = boxes?.Where(b => b != null && b.NotEmpty).SelectMany(b => b.Corners()).ToList();
            return pts == null || pts.Count == 0 || fv == null ? null : Box(pts, fv.GetPV(fv.Normal));
        }

        // Outermost planes with outward normals pv around the points.
        internal static BoundingPlanes Box(List<XYZ> pts, PositionVectors pv)
        {
            System.Func<XYZ, Plane> side = n => Plane.CreateByNormalAndOrigin(n, pts.OrderByDescending(p => p.DotProduct(n)).First());
            return new BoundingPlanes(side(pv.Left), side(pv.Right), side(pv.Top), side(pv.Bottom), side(pv.Front), side(pv.Back));
        }
    }
}
