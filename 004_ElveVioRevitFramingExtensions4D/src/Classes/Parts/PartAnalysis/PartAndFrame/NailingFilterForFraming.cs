using System.Collections.Generic;
using Autodesk.Revit.DB;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;
using ElveVio.Utilities;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame
{
    // Keeps the members of the frame that may be nailed into (not in a nailing-free zone).
    public class NailingFilterForFraming
    {
        private readonly TotalFrame _frame;

        public NailingFilterForFraming(TotalFrame frame, Document doc)
        {
            _frame = frame;
        }

        public List<FamilyInstance> FilterBeamsUnderPart(List<FamilyInstance> beams) =>
            beams.FindAll(b => !b.IsNailingFreeZoneMember() && (_frame == null || _frame.MemberIds.Contains(b.Id)));
    }
}
