/*
 * Applies BeamCreator's center parameters with ZJustification.Origin to a framing instance and
 * then calls BeamUtils.DisallowJoins on it, in that order; GirderInserterUpdater runs it on each
 * girder it places or changes.
 */
using ElveVio.ElementUtils;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Models;
using ElveVio.Revit.FramingExtensions4D.Classes.Utils;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders
{
    public class FramingRoofHipValleyGirderSleeperJustificationSetter
    {
        public static void SetCenterParameters(FamilyInstance element)
        {
            BeamCreator.SetCenterParameters(element, ZJustification.Origin);
            BeamUtils.DisallowJoins(element);
        }
    }
}
