/*
 * Builder step: setting the frame-to-sheathing direction leads to the part profile extrusion step.
 */
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.Composite;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame
{
    public interface ISetDirectionFromFrameToSheathing : ISetDirection<ISetPartProfileExtrusionData> { }
}
