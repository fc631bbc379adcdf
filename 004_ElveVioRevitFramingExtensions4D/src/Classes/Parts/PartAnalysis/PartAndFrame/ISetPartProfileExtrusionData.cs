/*
 * Extrusion step of the part profile chain; the frame vectors come next.
 */
namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame
{
    public interface ISetPartProfileExtrusionData : ISetExtrusionData<ISetAnalyzedFrameVectors> { }
}
