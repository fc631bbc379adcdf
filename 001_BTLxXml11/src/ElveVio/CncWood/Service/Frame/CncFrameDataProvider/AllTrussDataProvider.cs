/*
 * Gathers the document's trusses for export, dropping elements that are not Truss instances or
 * whose truss type TrussUtils flags as metal. If nothing remains, the user sees a no-frames
 * message. The UI selection is cleared on every call before the list, which may be empty, is
 * returned.
 */
using ElveVio.ElementExtentions;
using ElveVio.ElementUtils;
using ElveVio.Revit.Extentions.Utilities;
using ElveVio.Utilities;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Ac.Mui;
using System.Windows.Forms;
using System.Linq;
using Autodesk.Revit.DB.Structure;

namespace ElveVio.CncWood.Service.Frame.CncFrameDataProvider
{
    public class AllTrussDataProvider : ICncFrameDataProvider<Truss>
    {
        public List<Truss> Provide(DocumentContainer docH)
        {
            List<Truss> res = new List<Truss>();
            List<Element> trussElems = CollectorUtils.GetElementsOfCategory(docH.Doc, BuiltInCategory.OST_Truss);
            if (!CollectionUtils.IsNullOrEmptyIList(trussElems))
            {
                // The type test runs first, so the cast in the metal check only ever sees Truss
                // elements.
                trussElems.RemoveAll(x => x is not Truss || TrussUtils.IsMetalTrussByMetalTrussParam((x as Truss).TrussType));
            }
            if (!CollectionUtils.IsNullOrEmptyIList(trussElems))
            {
                res = trussElems.Cast<Truss>().ToList();
            }
            if (CollectionUtils.IsNullOrEmptyIList(res))
            {
                MessageBoxUtilities.ShowMessage1(Localization.GetString("messageNoFramesForExport"), MessageBoxIcon.Asterisk, true);
            }
            SelectionUtils.ClearSelection(docH.ActiveUiDocument);
            return res;
        }
    }
}
