using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.Enums;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations
{
    // Members met by the four long box edges of a member (its uncut lines): at the Left end (Left), the Right end (End) or between (Middle).
    public class ConnectedParsedBeamsCollectorByAnyBoundingPlaneIntersectionUncutedLines
    {
        const double Tol = 1e-4;
        readonly bool _touching;

        // touching: a member whose box only touches an edge end counts as met.
        public ConnectedParsedBeamsCollectorByAnyBoundingPlaneIntersectionUncutedLines(bool touching) { _touching = touching; }

        public List<ConnectedParsedBeam> CollectConnectedBeams(IParsedBeam beam, List<IParsedBeam> others)
        {
            var res = new List<ConnectedParsedBeam>();
            var bp = beam?.BP;
            if (bp == null || !bp.NotEmpty) return res;
            var edges = new[] { bp.TableFenceL, bp.BoardTopFenceL, bp.TableFenceOpositeL, bp.BoardTopOpositeFenceL }.Where(e => e != null).ToList();
            double tol = _touching ? Tol : -Tol;
            foreach (var o in others.Where(o => o?.BP != null && o.BP.NotEmpty && o != beam))
            {
                bool left = edges.Any(e => o.BP.IsPointInside(e.GetEndPoint(0), true, tol)), right = edges.Any(e => o.BP.IsPointInside(e.GetEndPoint(1), true, tol));
                bool middle = !left && !right && o.BP.TrimCurves(edges).Count > 0;
                if (left) res.Add(new ConnectedParsedBeam { Beam = o, Position = CutPosition.Left });
                if (right) res.Add(new ConnectedParsedBeam { Beam = o, Position = CutPosition.End });
                if (middle) res.Add(new ConnectedParsedBeam { Beam = o, Position = CutPosition.Middle });
            }
            return res;
        }
    }
}
