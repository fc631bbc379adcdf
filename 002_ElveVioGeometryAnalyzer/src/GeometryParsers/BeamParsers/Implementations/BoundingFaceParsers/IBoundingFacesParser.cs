using System.Collections.Generic;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.Models;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations.BoundingFaceParsers
{
    // Finds what of a member's geometry is not its plain box: the cut infos the cut parsers turn into cuts.
    public interface IBoundingFacesParser
    {
        List<CutInfo> Parse(IParsedBeam beam);
    }
}
