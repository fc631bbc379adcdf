/*
 * Wraps one face loop of a part as a list of edges. ProfileCurveModel has already sorted the
 * loop's curves into left, right, top and bottom, and each edge is tagged with its side and with
 * the loop kind passed in. The normal falls back to the frame's normal when the profile has none,
 * and GetInflatedSolid extrudes the whole loop.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.Geometry;
using ElveVio.Geometry.DataClasses;
using ElveVio.Revit.FramingExtensions4D.Classes.Profile;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame
{
    // A loop of a part's front face with its edges by side.
    public class PartProfileModel
    {
        private readonly ProfileCurveModel _profile;
        private List<PartEdgeInfo> _edges;

        public PartProfileModel(ProfileCurveModel profile, PartEdgePosition edgePosition, FrameVectors fv)
        {
            _profile = profile;
            Normal = profile.Normal ?? fv.Normal;
            _edges = profile.LeftSideCurves.Select(c => new PartEdgeInfo(c, EdgePosition.Left))
                .Concat(profile.RightSideCurves.Select(c => new PartEdgeInfo(c, EdgePosition.Right)))
                .Concat(profile.TopCurves.Select(c => new PartEdgeInfo(c, EdgePosition.Top)))
                .Concat(profile.BottomCurves.Select(c => new PartEdgeInfo(c, EdgePosition.Bottom)))
                .ToList();
            // Every edge gets the same loop kind; GetAllEdges returns this same list, so changes
            // made through it, such as setting EdgeType, stay in the model.
            _edges.ForEach(e => e.EdgePositionByProfile = edgePosition);
        }

        public XYZ Normal { get; }

        public List<Curve> GetAllCurves() => _profile.AllCurves;

        public List<PartEdgeInfo> GetAllEdges() => _edges;

        public Solid GetInflatedSolid(XYZ extrusionDirection, double extrusionDepth) =>
            SolidUtilities.GetInflatedSolid(new[] { GetAllCurves() }, extrusionDirection, extrusionDepth, true);
    }
}
