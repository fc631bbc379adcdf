using System.Linq;
using ElveVio.GeometryAnalyzer.Enums;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.Cuts
{
    public static class CutParsingHelperUtils
    {
        // A tenon shapes its member end itself: the square saw cut at that end is dropped.
        // leftTenon / rightTenon become true when the Left / Right end has a tenon.
        public static void RemoveCleanCutsWhitchInterferenceWithTenons(IParsedBeamWithCuts beam, ref bool leftTenon, ref bool rightTenon)
        {
            if (beam?.Cuts == null) return;
            foreach (var end in new[] { CutPosition.Left, CutPosition.Right })
            {
                if (!beam.Cuts.Any(c => c.Position == end && (c is Tenon || c is DovetailTenon || c is TenonFromDovetailMortiseDetail))) continue;
                beam.Cuts.RemoveAll(c => c is MachineOperation m && m.Type == CutType.MachineOperation && m.Position == end
                    && System.Math.Abs(m.Angle - System.Math.PI / 2) < 1e-6 && System.Math.Abs(m.Bevel - System.Math.PI / 2) < 1e-6);
                if (end == CutPosition.Left) leftTenon = true; else rightTenon = true;
            }
        }
    }
}
