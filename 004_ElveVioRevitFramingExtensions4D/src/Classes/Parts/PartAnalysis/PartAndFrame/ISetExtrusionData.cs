/*
 * Generic builder step that takes an extrusion direction and depth and returns the next step.
 */
using Autodesk.Revit.DB;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame
{
    public interface ISetExtrusionData<out TNext> { TNext SetExtrusionData(XYZ extrusionDirection, double extrusionDepth); }
}
