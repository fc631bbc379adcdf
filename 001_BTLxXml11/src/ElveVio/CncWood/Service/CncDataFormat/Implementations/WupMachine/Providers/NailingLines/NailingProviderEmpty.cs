/*
 * An INailingLinesProvider that returns null for every argument. That is the same value
 * NailingToBeamsCompleteProvider returns when it finds no curves or fails, so callers already have
 * to treat null as "no nailing lines".
 */
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.ElementExtentions;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame;
using ElveVio.Revit.FramingExtensions4D.Frame.Layers;
using ElveVio.Utilities;
using Autodesk.Revit.DB;
using CurrentCncNailingConfiguration = ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame.CurrentCncNailingConfiguration;
using CutNailingCalculator = ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame.CncNailingCalculator;

namespace ElveVio.CncWood.Service.CncDataFormat.Implementations.WupMachine.Providers.NailingLines
{
    public class NailingProviderEmpty : INailingLinesProvider
    {
        public NailingLinesProviderResult Provide(NailingLinesProviderArgs item)
        {
            return null;
        }
    }
}
