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
        // The sills and headers; with includeNested also the family instances nested in them (at any depth),
        // with removeDuplicates each element once.
        public List<FamilyInstance> GetAllBeams(Document doc, bool includeNested, bool removeDuplicates)
        {
            var beams = GetAllBeams(doc);
            if (includeNested)
                for (int i = 0; i < beams.Count; i++)
                    beams.AddRange(beams[i].GetSubComponentIds().Select(doc.GetElement).OfType<FamilyInstance>());
            return removeDuplicates ? beams.GroupBy(b => b.Id).Select(g => g.First()).ToList() : beams;
        }

        private List<FamilyInstance> Get(Document doc, string kind) =>
            _frame.GetMembers(doc).OfType<FamilyInstance>().Where(e => e.GetFramingMember() == kind).ToList();
    }
}
