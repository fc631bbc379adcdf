using System;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.Geometry;

namespace ElveVio.Revit.Extentions.Calculate.Intersections
{
    /// <summary>A box with its own axes (facing, perpendicular, and the axis along the element),
    /// the smallest such box holding the four given points.</summary>
    public class OrientedXYZBox
    {
        public XYZ[] Axes { get; }
        public double[] Min { get; } = new double[3];
        public double[] Max { get; } = new double[3];

        // isNotVerticalElement: accepted from the caller; the box is built the same way for either kind.
        public OrientedXYZBox(XYZ p1, XYZ p2, XYZ p3, XYZ p4, XYZ facing, XYZ perpendicular, bool isNotVerticalElement)
        {
            XYZ f = facing.Normalize(), p = perpendicular.Normalize();
            Axes = new[] { f, p, f.CrossProduct(p).Normalize() };
            var points = new[] { p1, p2, p3, p4 };
            for (int i = 0; i < 3; i++)
            {
                Min[i] = points.Min(x => x.DotProduct(Axes[i]));
                Max[i] = points.Max(x => x.DotProduct(Axes[i]));
            }
        }

        public XYZ Corner(int i, int j, int k)
        {
            return Axes[0] * (i == 0 ? Min[0] : Max[0]) + Axes[1] * (j == 0 ? Min[1] : Max[1]) + Axes[2] * (k == 0 ? Min[2] : Max[2]);
        }

        /// <summary>Draws the 12 edges as model curves.</summary>
        public void DrawBox(Document doc)
        {
            for (int a = 0; a < 2; a++)
                for (int b = 0; b < 2; b++)
                {
                    Draw(doc, Corner(0, a, b), Corner(1, a, b));
                    Draw(doc, Corner(a, 0, b), Corner(a, 1, b));
                    Draw(doc, Corner(a, b, 0), Corner(a, b, 1));
                }
        }

        static void Draw(Document doc, XYZ s, XYZ e)
        {
            if (s.DistanceTo(e) > 1.0 / 256) DrawUtils.DrawCurve(doc, Line.CreateBound(s, e));
        }
    }
}
