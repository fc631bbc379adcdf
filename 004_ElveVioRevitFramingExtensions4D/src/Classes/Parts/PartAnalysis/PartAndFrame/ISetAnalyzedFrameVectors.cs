/*
 * Builder step after the extrusion data: setting the frame vectors yields a builder of part
 * nailing sources.
 */
using System.Collections.Generic;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.Composite;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame
{
    public interface ISetAnalyzedFrameVectors : ISetFrameVectors<IBuilder<IEnumerable<PartNailingSource>>> { }
}
