/*
 * Pairs a Revit Part with a TwoBoundingPlanes value in one settable holder.
 */
namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.Split
{
    public class PartAndItsBounds
    {
        public Autodesk.Revit.DB.Part Part { get; set; }
        public WorkshopDrawings.Model.TwoBoundingPlanes Bounds { get; set; }
        /// <summary>
        /// Neither argument is checked, so a null is stored as given.
        /// </summary>
        public PartAndItsBounds(Autodesk.Revit.DB.Part part, WorkshopDrawings.Model.TwoBoundingPlanes bounds)
        {
            Part = part;
            Bounds = bounds;
        }
    }
}
