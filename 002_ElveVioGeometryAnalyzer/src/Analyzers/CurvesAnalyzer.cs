using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.GeometryAnalyzer.Analyzers
{
    public static class CurvesAnalyzer
    {
        // The curves as one contiguous clockwise loop (x: leftToRight, y: bottomToTop) starting at its lowest left point;
        // curves shorter than tolerance are left out.
        public static List<Curve> MakeCurvesGoClockwiseByLowestLeftPoint(Document doc, List<Curve> curves, XYZ leftToRight, XYZ bottomToTop, double tolerance)
        {
            var loop = ProfileByVectorsAnalyzer.Loops(curves, tolerance).OrderByDescending(l => l.Count).FirstOrDefault();
            if (loop == null) return new List<Curve>();
            var pv = new PositionVectors { Right = leftToRight, Top = bottomToTop };
            if (ProfileByVectorsAnalyzer.Area(loop, pv) > 0)
                loop = loop.AsEnumerable().Reverse().Select(c => c.CreateReversed()).ToList();
            var first = loop.OrderBy(c => System.Math.Round(c.GetEndPoint(0).DotProduct(bottomToTop), 6)).ThenBy(c => c.GetEndPoint(0).DotProduct(leftToRight)).First();
            int i = loop.IndexOf(first);
            return loop.Skip(i).Concat(loop.Take(i)).ToList();
        }
    }
}
