/*
 * Routes each cut info along a chain of links: Calculate asks each link's Predicate in turn, and
 * the first link whose predicate holds produces the cuts.
 */
using System;
using System.Collections.Generic;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using ElveVio.GeometryAnalyzer.Models;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.Cuts
{
    // One link: its parser handles the cut info when the predicate holds, otherwise the next link does.
    public class ChainedCutParser : IChainedCutParser
    {
        public Func<IParsedElement, CutInfo, bool> Predicate { get; set; }
        public IChainedCutParser Next { get; set; }
        public ICutParser CutParser { get; set; }

        /// <summary>
        /// Only the first matching link runs, and when no link matches the result is an empty list
        /// rather than null. Predicate is called with no null check, so every link needs one set.
        /// </summary>
        public List<ICut> Calculate(IParsedElement beam, CutInfo cutInfo) =>
            Predicate(beam, cutInfo) ? CutParser.Calculate(beam, cutInfo) : Next?.Calculate(beam, cutInfo) ?? new List<ICut>();

        // Drillings, then end cuts.
        public static IChainedCutParser CreateBeamCutsChain() => new ChainedCutParser
        {
            Predicate = (b, c) => c.IsHole, CutParser = new DrillCutParser(),
            Next = new ChainedCutParser { Predicate = (b, c) => !c.IsHole, CutParser = new EndCutParser() }
        };
    }
}
