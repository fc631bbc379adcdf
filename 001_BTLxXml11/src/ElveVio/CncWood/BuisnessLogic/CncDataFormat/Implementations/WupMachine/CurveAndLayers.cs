/*
 * Pairs a trimming curve with the host layers it trims, the curves combined into it and the
 * paneling layers involved; data only, no behaviour.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;

namespace ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.WupMachine
{
    // A trimming curve with the layers it trims.
    public class CurveAndLayers
    {
        public Curve TrimCurve { get; set; }
        public List<HostLayer> Layers { get; set; }
        public List<Curve> CombinedCurves { get; set; }
        public List<IParsedLayer> PanelingLayers { get; set; }
    }
}
