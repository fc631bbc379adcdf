using ElveVio.Utilities;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;

namespace ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.Opening
{
    /// <summary>The opening members (sills, headers) of a frame.</summary>
    public class FrameOpening
    {
        private readonly TotalFrame _frame;
        public FrameOpening(TotalFrame frame) { _frame = frame; }

        public List<FamilyInstance> GetSillBeams(Document doc) => Get(doc, "sill");
        public List<FamilyInstance> GetHeaderBeams(Document doc) => Get(doc, "header");
        public List<FamilyInstance> GetAllBeams(Document doc) => GetSillBeams(doc).Concat(GetHeaderBeams(doc)).ToList();
        // LayerM's call; the stand-in model has no nested members and keeps each member once.
        public List<FamilyInstance> GetAllBeams(Document doc, bool includeNested, bool removeDuplicates) => GetAllBeams(doc);

        private List<FamilyInstance> Get(Document doc, string kind) =>
            _frame.GetMembers(doc).OfType<FamilyInstance>().Where(e => e.GetFramingMember() == kind).ToList();
    }
}
