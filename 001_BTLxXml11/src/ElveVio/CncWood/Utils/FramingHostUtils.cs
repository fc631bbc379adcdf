/*
 * Collects the Revit Part elements that belong to one compound-structure layer of a framed host,
 * optionally dropping parts marked as excluded from CNC. The host is wrapped in a FramingHost, and
 * its Fv supplies the bottom-to-top flag used when matching the host's parts to the layer.
 */
using Autodesk.Revit.DB;
using ElveVio.CompoundStructureExtensions.Classes;
using ElveVio.Revit.FramingExtensions4D.Classes.Assembly.CreateUpdate.Parts;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing.StudFlipping;
using System.Collections.Generic;
using System.Linq;
using ElveVio.Revit.Extentions;
using ElveVio.ElementUtils;
using ElveVio.Utilities;


namespace ElveVio.CncWood.Utils
{
    public static class FramingHostUtils
    {

        /// <summary>
        /// Get list of Parts based on layer from host.
        /// </summary>
        /// <param name="compoundStructureLayerInfo">Wall compound layer</param>
        /// <param name="includeExcluded">True: return all parts; False:  return included parts;</param>
        internal static List<Part> GetLayerParts(HostObject host, CompoundStructureLayerInfo compoundStructureLayerInfo, bool includeExcluded)
        {
            FramingHost framingHost = new FramingHost(host);
            // Without Fv there is nothing to match against, so the method falls through to an
            // empty list.
            if (framingHost != null && framingHost.Fv != null)
            {
                List<Part> allPlatesByConfig = AssemblyPartsByConfigUtilities.GetAllParts(host);
                // The single layer is wrapped in a one-element list, and all parts found for the
                // host are narrowed to that layer.
                List<Part> allParts = AssemblyPartsByConfigUtilities.GetLayerParts(framingHost, new List<CompoundStructureLayerInfo>() { compoundStructureLayerInfo }, allPlatesByConfig, framingHost.Fv.BottomToTop);
                if (!allParts.IsNullOrEmptyIList())
                {
                    // Parts whose exclude-from-CNC parameter reads true are removed from the list
                    // in place.
                    if (!includeExcluded)
                    {
                        allParts.RemoveAll(x => ParameterUtilsAc.GetParameterValueAsBooleanNotNullable(x, CNCElementProperties.ExcludeFromCNCParameter.BuildInParameter));
                    }
                    return allParts;
                }
            }
            // Callers always get a list, never null, even when no parts match.
            return new List<Part>();
        }

    }
}
