using System.Collections.Generic;
using ElveVio.GeometryAnalyzer.Enums;
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes
{
    // Cut data read by the CNC writers (no parser of the model geometry produces it yet).
    public class ProfileContourCut : CutBase
    {
        public ProfileContourCut() { Type = CutType.ProfileContourCut; }
        public List<Curve> ProfileCurves { get; set; } = new List<Curve>();
        public Plane XDistancePlane { get; set; }
        public Plane YDistancePlane { get; set; }
        public Plane ZDistancePlane { get; set; }
        public BoundingPlanes BP { get; set; }
        public VectorDirection ToolSideOrientation { get; set; }
        public bool GoesThrough { get; set; }
    }
}
