using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.Enums;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using ElveVio.GeometryAnalyzer.Models;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.Cuts
{
    // An end face -> saw cut at that end. Angle: between the member axis and the cut line on the top side;
    // Bevel: the same on the front side (both 90 degrees for a square cut).
    public class EndCutParser : ICutParser
    {
        public List<ICut> Calculate(IParsedElement element, CutInfo cutInfo)
        {
            var beam = element as IParsedBeam;
            var face = cutInfo.Faces.FirstOrDefault();
            XYZ n = face?.N;
            if (beam?.PV == null || beam.BP == null || n == null) return new List<ICut>();
            XYZ d = beam.PV.Right, t = beam.PV.Top, w = beam.PV.Front;
            bool right = n.DotProduct(d) > 0;
            XYZ outward = right ? d : d.Negate();
            var points = face.Points;
            var onTable = points.Where(p => Math.Abs(beam.BP.TableSide.Normal.DotProduct(p - beam.BP.TableSide.Origin)) < 1e-6).ToList();
            XYZ reference = (onTable.Count > 0 ? onTable : points).Aggregate(XYZ.Zero, (s, p) => s + p) / (onTable.Count > 0 ? onTable.Count : points.Count);
            var start = beam.BP.StartPlaneForDistance;
            return new List<ICut>
            {
                new MachineOperation
                {
                    Position = right ? CutPosition.Right : CutPosition.Left,
                    Angle = LineAngle(t, n, w, outward),
                    Bevel = LineAngle(w, n, t, outward),
                    DistanceFromStart1 = Math.Abs(start.Normal.DotProduct(reference - start.Origin))
                }
            };
        }

        // Angle to the axis of the line where the cut plane (normal n) meets the side with normal side, the line taken towards across.
        static double LineAngle(XYZ side, XYZ n, XYZ across, XYZ axis)
        {
            XYZ l = side.CrossProduct(n).Normalize();
            if (l.DotProduct(across) < 0) l = l.Negate();
            return Math.Acos(Math.Max(-1, Math.Min(1, l.DotProduct(axis))));
        }
    }
}
