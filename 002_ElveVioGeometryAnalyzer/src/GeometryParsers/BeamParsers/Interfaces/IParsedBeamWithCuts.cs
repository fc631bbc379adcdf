/*
 * Pairs a parsed member with its machining cuts and with the parsed detail members it hosts.
 */
using System.Collections.Generic;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces
{
    public interface IParsedBeamWithCuts
    {
        IParsedBeam ParsedBeam { get; }
        List<ICut> Cuts { get; set; }
        List<IParsedBeamWithCuts> HostedDetails { get; }
    }
}
