/*
 * Holds a parsed member, its cuts and its hosted details.
 */
using System.Collections.Generic;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers
{
    public class ParsedBeamWithCuts : IParsedBeamWithCuts
    {
        public ParsedBeamWithCuts(IParsedBeam parsedBeam, List<ICut> cuts)
        {
            ParsedBeam = parsedBeam;
            // A null cut list becomes an empty one, so Cuts starts non-null.
            Cuts = cuts ?? new List<ICut>();
        }
        public IParsedBeam ParsedBeam { get; }
        public List<ICut> Cuts { get; set; }
        /// <summary>
        /// Has no setter, so callers fill it through the list itself; it starts empty.
        /// </summary>
        public List<IParsedBeamWithCuts> HostedDetails { get; } = new List<IParsedBeamWithCuts>();
    }
}
