/*
 * Turns a hole cut info into one DrillCut measured on the beam's bounding planes. The hole side
 * comes from matching Direction to an outward side normal. Distances run from the loop centre to
 * the planes, and depth is the beam's extent along Direction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.Enums;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations.BoundingFaceParsers;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using ElveVio.GeometryAnalyzer.Models;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.Cuts
{
    // A hole loop -> drilling from the side it opens on: centre, diameter (polygon of the circle), depth through the member.
    public class DrillCutParser : ICutParser
    {
        public List<ICut> Calculate(IParsedElement element, CutInfo cutInfo)
        {
            var beam = element as IParsedBeam;
            // Non-beams, beams without planes, and loops of fewer than three points give no cut.
            if (beam?.BP == null || cutInfo.Loop == null || cutInfo.Loop.Count < 3) return new List<ICut>();
            var bp = beam.BP;
            XYZ c = BoundingFacesParser.Center(cutInfo.Loop), a = cutInfo.Direction;
            // This is NULL when Direction equals no outward side normal, for example an oblique or
            // inward-pointing hole.
            var position = bp.FindPositionByNormal(a);
            var all = FaceInfo.CollectAllCutFacesPoints(beam.Faces);
            Func<Plane, double> from = p => Math.Abs(p.Normal.DotProduct(c - p.Origin));
            bool end = position == CutPosition.Left || position == CutPosition.Right;
            bool topOrBottom = position == CutPosition.TopSide || position == CutPosition.Bottom;
            return new List<ICut>
            {
                new DrillCut
                {
                    Position = position == CutPosition.NULL ? CutPosition.Unknown : position,
                    DistanceFromStart1 = from(bp.StartPlaneForDistance),
                    Diameter = 2 * cutInfo.Loop.Average(p => p.DistanceTo(c)),
                    Depth = all.Max(p => p.DotProduct(a)) - all.Min(p => p.DotProduct(a)),
                    CrossMeas1 = topOrBottom ? from(bp.Back) : from(bp.Bottom),
                    CrossMeas2 = end ? from(bp.Back) : 0,
                    Angle = position == CutPosition.NULL ? beam.PV.Right.AngleTo(a) : Math.PI / 2,
                    Bevel = Math.PI / 2,
                    InsertionPoint = c
                }
            };
        }
    }
}
