using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace ElveVio.GeometryAnalyzer.Models
{
    // A piece of a member's geometry that is not one of its bounding sides: an end face (Faces) or a hole (Loop around Direction).
    public class CutInfo
    {
        public List<FaceInfo> Faces { get; set; } = new List<FaceInfo>();
        public List<XYZ> Loop { get; set; }
        public XYZ Direction { get; set; }
        public bool IsHole => Loop != null;
    }
}
