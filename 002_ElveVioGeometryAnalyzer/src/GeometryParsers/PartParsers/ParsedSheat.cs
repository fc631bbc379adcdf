/*
 * Holds a parsed sheet part. The caller fills BP, ProfileContour, CornerPoints and Cuts after
 * construction, and the sizes are read from BP.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.PartParsers
{
    // A sheathing or CLT part: its bounding planes (set by the caller), outline, corners in frame coordinates and cuts.
    public class ParsedSheat : IParsedSheat
    {
        public ParsedSheat(Part part)
        {
            E = part;
            // A null part gives a null ElementUID instead of throwing.
            ElementUID = part?.UniqueId;
        }
        public Element E { get; set; }
        public string ElementUID { get; set; }
        public Document Doc => E?.Document;
        public BoundingPlanes BP { get; set; }
        /// <summary>
        /// Returns the same object as BP, not a copy.
        /// </summary>
        public BoundingPlanes BpByElementPv => BP;
        public PositionVectors PV => ProfileContour?.PV;
        public double L_by_Solids => Distance(BP?.Left, BP?.Right);
        public double W_by_Solids => Distance(BP?.Front, BP?.Back);
        public double H_by_Solids => Distance(BP?.Top, BP?.Bottom);
        public Dictionary<string, object> AdditionalCachedProperties { get; set; } = new Dictionary<string, object>();
        public ProfileByVectors ProfileContour { get; set; }
        public BoundaryPointsByFrame CornerPoints { get; set; }
        public List<ICut> Cuts { get; set; } = new List<ICut>();

        /// <summary>
        /// Measures the distance from a's origin to b's along a's normal, so the planes must be
        /// parallel; for example, Left at x=0 and Right at x=2.5 give 2.5. A missing plane gives 0.
        /// </summary>
        static double Distance(Plane a, Plane b) => a == null || b == null ? 0 : System.Math.Abs(a.Normal.DotProduct(b.Origin - a.Origin));
    }
}
