/*
 * Collects the non-type elements listed by a schedule view and wraps each as a BimElement.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.BimCore.Models.BimElement;
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.ElementExtentions;

namespace ElveVio.BimCore.Services.ElementProviders
{
    // The elements a schedule view lists.
    public class ScheduleElementsProvider : IValueProvider<ViewSchedule, IEnumerable<IBimElement>>
    {
        private readonly DocumentContainer _docH;

        public ScheduleElementsProvider(DocumentContainer docH)
        {
            _docH = docH;
        }

        public IEnumerable<IBimElement> Provide(ViewSchedule schedule)
        {
            // A null schedule gives an empty sequence, not null.
            if (schedule == null) return Enumerable.Empty<IBimElement>();
            // Falls back to the container's active document when the schedule carries none.
            Document doc = schedule.Document ?? _docH.Doc;
            // Passing the schedule's id limits the collector to elements in that view; ToList runs
            // it once here.
            return new FilteredElementCollector(doc, schedule.Id).WhereElementIsNotElementType()
                .Select(e => (IBimElement)new BimElement(e)).ToList();
        }
    }
}
