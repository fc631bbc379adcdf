/*
 * Finds each side beam's roof through the injected provider and accepts the result only when every
 * beam has the same roof.
 */
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.ElementExtentions;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Classes;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Providers.GirderHostRoof
{
    // The roof both side beams belong to; null (with a message) when they are not in one roof.
    public class GirderHostRoofProvider : IValueProvider<GirderSideBeams, Element>
    {
        private DocumentContainer _docH;
        private IValueProvider<FamilyInstance, Element> _sideBeamRoofProvider;

        public GirderHostRoofProvider(DocumentContainer docH, IValueProvider<FamilyInstance, Element> sideBeamRoofProvider)
        {
            _docH = docH;
            _sideBeamRoofProvider = sideBeamRoofProvider;
        }

        public Element Provide(GirderSideBeams sideBeams)
        {
            var roofs = sideBeams.Beams.Select(_sideBeamRoofProvider.Provide).ToList();
            // The first beam must have a roof and every other beam's roof id must match; a beam
            // without a roof fails the comparison.
            if (roofs[0] != null && roofs.All(r => r?.Id == roofs[0].Id)) return roofs[0];
            // Any failure shows this message before null is returned.
            TaskDialog.Show("Girder", "The selected beams are not members of one roof.");
            return null;
        }
    }
}
