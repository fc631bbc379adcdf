/*
 * Maps a framing member to its host roof by parsing the host id stored on the member and looking
 * that id up in the document.
 */
using Autodesk.Revit.DB;
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.ElementExtentions;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Providers.GirderHostRoof
{
    // The roof whose frame the beam belongs to ("Frame Host" parameter), or null.
    public class SideBeamHostRoofProvider : IValueProvider<FamilyInstance, Element>
    {
        private DocumentContainer _docH;

        public SideBeamHostRoofProvider(DocumentContainer docH)
        {
            _docH = docH;
        }

        /// <summary>
        /// A host id that is not an integer, an id with no element, or an element that is not a
        /// RoofBase each give null.
        /// </summary>
        public Element Provide(FamilyInstance beam) =>
            int.TryParse(TotalFrame.GetHostId(beam), out int id) ? _docH.Doc.GetElement(new ElementId(id)) as RoofBase : null;
    }
}
