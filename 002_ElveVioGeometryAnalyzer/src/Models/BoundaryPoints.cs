using Autodesk.Revit.DB;

namespace ElveVio.GeometryAnalyzer.Models
{
    // Bottom-left, top-left, top-right and bottom-right corner of a member or sheet.
    public class BoundaryPoints
    {
        public XYZ BLP { get; set; }
        public XYZ TLP { get; set; }
        public XYZ TRP { get; set; }
        public XYZ BRP { get; set; }
    }
}
