/*
 * Fluent step: SetDirection takes an XYZ and returns the next step.
 */
using Autodesk.Revit.DB;

namespace ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.Composite
{
    public interface ISetDirection<out TNext> { TNext SetDirection(XYZ direction); }
}
