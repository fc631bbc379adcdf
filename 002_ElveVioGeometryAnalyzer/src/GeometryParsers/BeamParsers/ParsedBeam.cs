/*
 * Holds one parsed member's data and derives its length, width, height and axis from the bounding
 * planes BP.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.Models;
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers
{
    // A member parsed from its solid (see BeamParser); CutInfos are the parts of its geometry that the cut parsers read.
    public class ParsedBeam : IParsedBeam
    {
        public Element E { get; set; }
        public string ElementUID { get; set; }
        /// <summary>
        /// Null when E is null.
        /// </summary>
        public Document Doc => E?.Document;
        public BoundingPlanes BP { get; set; }
        public BoundingPlanes BpByElementPv { get; set; }
        public PositionVectors PV { get; set; }
        public List<FaceInfo> Faces { get; set; }
        /// <summary>
        /// Starts empty, so it is not null unless it is reassigned.
        /// </summary>
        public List<CutInfo> CutInfos { get; set; } = new List<CutInfo>();
        /// <summary>
        /// Each size is 0 while BP, or either of its two planes, is missing.
        /// </summary>
        public double L_by_Solids => Distance(BP?.Left, BP?.Right);
        public double W_by_Solids => Distance(BP?.Front, BP?.Back);
        public double H_by_Solids => Distance(BP?.Top, BP?.Bottom);
        public Curve LC_by_Solids => BP?.CenterL;
        public Dictionary<string, object> AdditionalCachedProperties { get; set; } = new Dictionary<string, object>();

        /// <summary>
        /// Measured along a's normal from a's origin to b's origin, so it is exact only for
        /// parallel planes; e.g. Left at x=0 and a Right origin at x=12 give 12 whichever way the
        /// normal points.
        /// </summary>
        static double Distance(Plane a, Plane b) => a == null || b == null ? 0 : System.Math.Abs(a.Normal.DotProduct(b.Origin - a.Origin));
    }
}
