/*
 * Parses one layer as a CLT layer. It builds a ParsedLayerCLT holding the layer, its index and
 * virtual flag, plus beams and sheets produced by two injected providers from the same host and
 * layer. Any exception yields null, which CncHostFrameAnalyzer treats as no result for that layer.
 */
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.CncWood.ExporterConfiguration;
using ElveVio.CncWood.Service.Frame.CncFrameAnalysis.Interfaces;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.ElementExtentions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis.Implementations
{
    public class CltLayerAnalyzer : ICltLayerAnalyzer
    {
        DocumentContainer _docH;
        FrameAnalyzerConfiguration _frameAnalyzerConfig;
        private Implementations.FrameMembersAnalyzer.ILayerParsedBeamsWithCutsProvider _parsedBeamsWithCutsProvider;
        private Implementations.FrameMembersAnalyzer.ILayerParsedSheatsWithCutsProvider _parsedSheatsWithCutsProvider;

        public CltLayerAnalyzer(DocumentContainer docH, FrameAnalyzerConfiguration frameAnalyzerConfig
            , Implementations.FrameMembersAnalyzer.ILayerParsedBeamsWithCutsProvider parsedBeamsWithCutsProvider
            , Implementations.FrameMembersAnalyzer.ILayerParsedSheatsWithCutsProvider parsedSheatsWithCutsProvider)
        {
            _docH = docH;
            _frameAnalyzerConfig = frameAnalyzerConfig;
            _parsedBeamsWithCutsProvider = parsedBeamsWithCutsProvider;
            _parsedSheatsWithCutsProvider = parsedSheatsWithCutsProvider;
        }

        /// <summary>
        /// Only the host and layer are taken from the args. New args are built with the
        /// two-argument constructor, so both providers always see the nailing-free-zone flag as
        /// false.
        /// </summary>
        public IParsedLayer Provide(BeamsLayerAnalyzerArgs item)
        {
            try
            {

                var parsedFrame = item.ParsedFrame;
                var layer = item.Layer;

                // ?.ToList copies each provider result into a list; a null result leaves
                // ParsedBeams or Sheets null rather than throwing.
                var layerForParsing = new ParsedLayerCLT
                {
                    Layers = new List<Service.Frame.LayeredFrame.FrameLayerM>() { item.Layer },
                    LayerIndex = item.Layer.LayerIndex,
                    IsVirtual = item.Layer.IsVirtual,
                    ParsedBeams = _parsedBeamsWithCutsProvider.Provide(
                                    new BeamsLayerAnalyzerArgs(
                                        parsedFrame,
                                        layer)
                                    )?.ToList(),
                    Sheets = _parsedSheatsWithCutsProvider.Provide(
                                new BeamsLayerAnalyzerArgs(parsedFrame,
                                        layer)
                        )?.ToList()

                };
             
                return layerForParsing;
            }
            catch (Exception)
            {

            }

            return null;

        }
    }
}
