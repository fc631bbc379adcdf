/*
 * Declares one link of a chain of cut parsers: a test on an element and its cut info, the next
 * link, and a cut parser.
 */
using System;
using System.Collections.Generic;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using ElveVio.GeometryAnalyzer.Models;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.Cuts
{
    public interface IChainedCutParser
    {
        Func<IParsedElement, CutInfo,bool> Predicate { get; set; }
        IChainedCutParser Next { get; set; }
        ICutParser CutParser { get; set; }
        /// <summary>
        /// Takes the same two arguments as Predicate and returns a list of cuts.
        /// </summary>
        List<ICut> Calculate(IParsedElement beam, CutInfo cutInfo);
    }
}
