/*
 * Builds the framing result for one layer. It creates a ParsedLayerFrame that holds the layer, its
 * index and its virtual flag. It then fills that result with the beams and cuts that the injected
 * provider parses for the same host and layer.
 */
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.CncWood.Service.Frame.CncFrameAnalysis.Implementations.FrameMembersAnalyzer;
using ElveVio.CncWood.Service.Frame.LayeredFrame;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.Utilities;
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis
{
    /// <summary>
    /// Naziv je abstraktni, analizira materijal od kojeg se sastoji layer
    /// </summary>
    public class BeamsLayerAnalyzer : IBeamsLayerAnalyzer
    {
        ElementExtentions.DocumentContainer _docH { get; set; }

        ILayerParsedBeamsWithCutsProvider _parsedBeamsWithCutsProvider { get; set; }

        
        public BeamsLayerAnalyzer(ElementExtentions.DocumentContainer docH
            , ILayerParsedBeamsWithCutsProvider parsedBeamsWithCutsProvider)
        {
            _docH = docH;
            _parsedBeamsWithCutsProvider = parsedBeamsWithCutsProvider;
        }

        public IParsedLayer Provide(BeamsLayerAnalyzerArgs item)
        {
            var parsedLayer = new ParsedLayerFrame
            {
                Layers = new List<FrameLayerM>() { item.Layer },
                LayerIndex = item.Layer.LayerIndex,
                IsVirtual = item.Layer.IsVirtual,
            };

            // New args are passed on with the same host, layer and nailing-free-zone flag. A call
            // with the flag set, as CncHostFrameAnalyzer makes for free nailing zones, therefore
            // reaches the provider unchanged.
            parsedLayer.ParsedBeams.AddRange(_parsedBeamsWithCutsProvider.Provide(
                    new BeamsLayerAnalyzerArgs(item.ParsedFrame,
                                                item.Layer, item.NailingFreeZoneElements))
                        );



            return parsedLayer;
        }


    }
}
