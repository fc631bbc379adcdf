/*
 * Contract for parsing the members a BeamsLayerAnalyzerArgs selects into parsed beams with their
 * cuts.
 */
using System.Collections.Generic;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis.Implementations.FrameMembersAnalyzer
{
    public interface ILayerParsedBeamsWithCutsProvider
    {
        IEnumerable<IParsedBeamWithCuts> Provide(BeamsLayerAnalyzerArgs args);
    }
}
