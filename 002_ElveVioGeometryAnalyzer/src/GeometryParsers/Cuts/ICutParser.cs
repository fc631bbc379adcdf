/*
 * Declares the one operation that turns a parsed element and its cut info into a list of cuts, the
 * type of IChainedCutParser.CutParser.
 */
using System.Collections.Generic;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using ElveVio.GeometryAnalyzer.Models;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.Cuts
{
    public interface ICutParser
    {
        List<ICut> Calculate(IParsedElement element, CutInfo cutInfo);
    }
}
