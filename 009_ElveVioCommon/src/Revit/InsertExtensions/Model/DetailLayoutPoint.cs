/*
 * One detail position along a laid-out line: a model point fixed at construction.
 */
using Autodesk.Revit.DB;

namespace ElveVio.Revit.InsertExtensions.Model
{
    public class DetailLayoutPoint
    {
        public DetailLayoutPoint(XYZ layoutLocation)
        {
            LayoutLocation = layoutLocation;
        }

        public XYZ LayoutLocation { get; }
    }
}
