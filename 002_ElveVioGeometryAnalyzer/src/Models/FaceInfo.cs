using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace ElveVio.GeometryAnalyzer.Models
{
    // A face of an element's solid, with the transform that brings it to model coordinates.
    public class FaceInfo
    {
        public Element E { get; set; }
        public Transform T { get; set; }
        public Face F { get; set; }

        // Vertices of all face loops, in model coordinates.
        public List<XYZ> Points => F.EdgeLoops.Cast<EdgeArray>().SelectMany(l => l.Cast<Edge>()).Select(e => Map(e.AsCurveFollowingFace(F).GetEndPoint(0))).ToList();
        public XYZ N => (F as PlanarFace) == null ? null : (T ?? Transform.Identity).OfVector(((PlanarFace)F).FaceNormal).Normalize();
        XYZ Map(XYZ p) => T == null ? p : T.OfPoint(p);

        public static List<XYZ> CollectAllCutFacesPoints(List<FaceInfo> faces) => faces?.SelectMany(f => f.Points).ToList() ?? new List<XYZ>();
    }
}
