/*
 * Works out from the current selection which two straight beams a girder should span and which
 * selected girder, if any, is being edited. Only selected family instances that are structural
 * beams on a straight location line are kept. Among them it looks for one carrying stored girder
 * info and, failing that, one tagged as a girder member. With stored info, the side beams are read
 * back by unique id; otherwise the rest of the selection is used. Anything but exactly two side
 * beams shows a message and yields null.
 */
using ElveVio.Utilities;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.ElementExtentions;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Classes;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Persistance;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Providers.Parameters;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Providers.SideBeams
{
    // The two selected beams to span. A selected girder (stored info, or "Framing Member" = girder) is the one to change;
    // its side beams come from its stored info, else from the rest of the selection.
    public class GirderSideBeamsProvider : IProvider<GirderSideBeams>
    {
        private DocumentContainer _docH;

        public GirderSideBeamsProvider(DocumentContainer docH)
        {
            _docH = docH;
        }

        public GirderSideBeams Provide()
        {
            var doc = _docH.Doc;
            var selected = _docH.UiDoc.Selection.GetElementIds().Select(doc.GetElement).OfType<FamilyInstance>()
                .Where(e => e.StructuralType == StructuralType.Beam && (e.Location as LocationCurve)?.Curve is Line).ToList();
            var schema = new GirderPersistanceSchemaProvider().Provide();
            // Stored info wins over the tag: if two girders are selected, the one with schema info
            // is chosen even when it comes later in the selection.
            var girder = selected.FirstOrDefault(e => schema.GetInfo(e) != null)
                ?? selected.FirstOrDefault(e => e.GetFramingMember() == ParametersWithValuesForInsertedGirderProvider.GirderMember);
            var info = girder == null ? null : schema.GetInfo(girder);
            // With stored info, the rest of the selection is ignored; ids that no longer resolve
            // to a family instance are dropped by OfType, which then fails the count check below.
            var beams = info != null ? info.SideBeamUniqueIds.Select(doc.GetElement).OfType<FamilyInstance>().ToList() : selected.Where(e => e != girder).ToList();
            // Example: three plain beams selected with no girder give Count 3, so the message
            // shows and the caller gets null.
            if (beams.Count != 2)
            {
                TaskDialog.Show("Girder", "Select the two beams of a roof the girder spans (and the girder to change).");
                return null;
            }
            return new GirderSideBeams { Beams = beams, Girder = girder, Info = info };
        }
    }
}
