/*
 * Create works out the loop's winding from its signed area, then files each curve by the outward
 * normal of its chord.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace ElveVio.Geometry.DataClasses
{
    // A closed profile in a frame's plane, its curves sorted by the side they bound (by their outward normal).
    public class ProfileCurveModel
    {
        public XYZ Normal { get; set; }
        public List<Curve> AllCurves { get; set; } = new List<Curve>();
        public List<Curve> LeftSideCurves { get; set; } = new List<Curve>();
        public List<Curve> RightSideCurves { get; set; } = new List<Curve>();
        public List<Curve> TopCurves { get; set; } = new List<Curve>();
        public List<Curve> BottomCurves { get; set; } = new List<Curve>();

        public static ProfileCurveModel Create(IList<Curve> loop, XYZ normal, XYZ leftToRight, XYZ bottomToTop)
        {
            var m = new ProfileCurveModel { Normal = normal, AllCurves = loop.ToList() };
            double area = 0; // signed, in (leftToRight, bottomToTop)
            foreach (var c in loop)
            {
                XYZ a = c.GetEndPoint(0), b = c.GetEndPoint(1);
                // Each chord adds a shoelace term; a positive total means the loop runs
                // counter-clockwise in the leftToRight/bottomToTop plane, and zero is treated as
                // clockwise.
                area += a.DotProduct(leftToRight) * b.DotProduct(bottomToTop) - b.DotProduct(leftToRight) * a.DotProduct(bottomToTop);
            }
            foreach (var c in loop)
            {
                var d = c.GetEndPoint(1) - c.GetEndPoint(0);
                double du = d.DotProduct(leftToRight), dv = d.DotProduct(bottomToTop), len = System.Math.Sqrt(du * du + dv * dv);
                // A chord with no extent in the plane is skipped, so that curve stays only in
                // AllCurves.
                if (len < 1e-9) continue;
                // Counter-clockwise, a chord (du,dv) has the outward normal (dv,-du): a bottom
                // edge running +u gives nv -1 and goes to BottomCurves. Normals within 60 degrees
                // of up or down count as top or bottom.
                double nu = area > 0 ? dv / len : -dv / len, nv = area > 0 ? -du / len : du / len;
                (nv > 0.5 ? m.TopCurves : nv < -0.5 ? m.BottomCurves : nu > 0 ? m.RightSideCurves : m.LeftSideCurves).Add(c);
            }
            return m;
        }
    }
}
