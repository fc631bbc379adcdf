/*
 * Reports stored girder insertion info for the given elements, one dialog per element that has it,
 * showing its id, name and stored side beams, type and offset.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Persistance;

namespace ElveVio.Revit.FramingExtensions4D.Commands
{
    // Shows the insertion info stored on the girders among the elements.
    internal static class GirderInfoReport
    {
        public static void Show(IEnumerable<Element> elements)
        {
            var schema = new GirderPersistanceSchemaProvider().Provide();
            foreach (var e in elements)
            {
                // Elements without stored info are skipped, so no dialog appears if none has any.
                var info = schema.GetInfo(e);
                if (info != null)
                    TaskDialog.Show("Girder", $"{e.Id.IntegerValue} {e.Name}: side beams {string.Join(", ", info.SideBeamUniqueIds)}; type {info.SymbolUniqueId}; offset {info.Offset}");
            }
        }
    }
}
