using System.Collections.Generic;
using Autodesk.Revit.DB;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Models;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Classes
{
    // The two beams a girder spans; with the girder and its stored info when an existing girder is changed.
    public class GirderSideBeams
    {
        public List<FamilyInstance> Beams { get; set; }
        public FamilyInstance Girder { get; set; }
        public GirderInsertionInfo Info { get; set; }
    }
}
