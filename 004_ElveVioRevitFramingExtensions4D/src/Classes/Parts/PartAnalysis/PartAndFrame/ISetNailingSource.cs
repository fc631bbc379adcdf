using System.Collections.Generic;
using Autodesk.Revit.DB;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.Composite;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame
{
    // Steps of PartNailingSourceBuilder: beams, direction frame to sheathing, part extrusion, frame vectors.
    public interface ISetNailingSource : ISetSource<IEnumerable<FamilyInstance>, ISetDirectionFromFrameToSheathing> { }
}
