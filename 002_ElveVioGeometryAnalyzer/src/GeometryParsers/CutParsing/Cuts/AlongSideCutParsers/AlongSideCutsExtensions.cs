/*
 * Pairs up hip/ridge long cuts on a parsed beam. Each cut without a partner takes the first other
 * such cut with the same Position and start distance (within 1e-6) on the other face side. It
 * keeps that cut in CombinedCut and drops it from the beam's cuts.
 */
using System.Linq;
using ElveVio.GeometryAnalyzer.Enums;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts.AlongSideCutParsers
{
    public static class AlongSideCutsExtensions
    {
        // Two hip/ridge long cuts on the same side and stretch, one on each face side, become one cut (the second as CombinedCut).
        public static void GroupAlongSideCuts(this IParsedBeamWithCuts beam)
        {
            var longCuts = beam?.Cuts?.OfType<MachineOperation>().Where(c => c.Type == CutType.HipRidgeLineCut).ToList();
            if (longCuts == null) return;
            foreach (var a in longCuts.Where(c => c.CombinedCut == null))
            {
                var b = longCuts.FirstOrDefault(c => c != a && c.CombinedCut == null && beam.Cuts.Contains(c) && c.Position == a.Position
                    && c.CutFaceSide != a.CutFaceSide && System.Math.Abs(c.DistanceFromStart1 - a.DistanceFromStart1) < 1e-6);
                // A cut already removed as someone's partner is still in longCuts, so this check
                // skips it.
                if (b == null || !beam.Cuts.Contains(a)) continue;
                a.CombinedCut = b;
                beam.Cuts.Remove(b);
            }
        }
    }
}
