/*
 * Turns each CncFrame into an IParsedHost by sorting its layers, computing the host's bounding
 * planes and rotation, and then sending every layer to a beams, panels or CLT analyzer. The
 * analyzer is picked from the export configuration and from what the layer contains. Collaborators
 * are assigned through properties after construction, and Analyze uses most of them directly; only
 * CltAnalyzer, RotationCalculatorProvider and SillsAnalyzer are checked for null. Layer element
 * lists are filtered in place and frame.Layers is replaced by the sorter's output, so the CncFrame
 * objects passed in are changed.
 */
using ElveVio.CncWood.BuisnessLogic.Frame.CncFrameAnalysis.Implementations;
using ElveVio.CncWood.ExporterConfiguration;
using ElveVio.CncWood.Service.Frame.CncFrameAnalysis.Implementations.FrameBoudaryPlanesProviders;
using ElveVio.CncWood.Service.Frame.CncFrameAnalysis.Interfaces;
using ElveVio.CncWood.Service.Frame.LayeredFrame;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.CncWood.Service.ProgressMessages;
using ElveVio.ElementUtils;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.ValueObjects;
using ElveVio.Revit.FramingExtensions4D;
using ElveVio.Revit.FramingExtensions4D.Frame.Layers;
using ElveVio.Revit.Extentions.Utilities;
using ElveVio.Utilities;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis
{
    /// <summary>
    /// Analyzer se koristi za parsiranje cjelokupnog objekta host
    /// </summary>
    public class CncHostFrameAnalyzer : ICncHostFrameAnalyzer
    {
        public ElementExtentions.DocumentContainer DocH { get; set; }
        /// <summary>
        /// When false, the per-frame status line is skipped and its counter is not advanced, while
        /// the per-layer comment is still shown.
        /// </summary>
        public bool SetFramesCountStatus { get; set; } = true;


        public IParsedHostProvider ParsedFrameProvider { get; set; }
        public ILayerSorter LayerSorter { get; set; }
        public IBeamsLayerAnalyzer FrameBeamsAnalyzer { get; set; }
        public IPanelLayerAnalyzer FramePanelsLayerAnalyzer { get; set; }
        /// <summary>
        /// Optional. When null, main-frame layers picked for CLT yield no parsed layer, and
        /// sheathing and fallback layers go to FramePanelsLayerAnalyzer instead.
        /// </summary>
        public ICltLayerAnalyzer CltAnalyzer { get; set; }
        public FrameAnalyzerConfiguration FrameAnalyzerConfig { get; set; }
        /// <summary>
        /// Optional; when null, the parsed host gets no rotation transform.
        /// </summary>
        public IRotationCalculatorProvider RotationCalculatorProvider { get; set; }
        public IParsedFrameBoundingPlanesProvider HostBoundingPlanesProvider { get; set; }
        public OpeningSillsAnalyzer SillsAnalyzer { get; set; }

        public CncHostFrameAnalyzer(ElementExtentions.DocumentContainer docH, bool setFramesCountStatus)
        {
            DocH = docH;
            this.SetFramesCountStatus = setFramesCountStatus;
        }

        /// <summary>
        /// Za listu framova raščlani elemente u klase layera. 
        /// </summary>
        /// <param name="frames"></param>
        /// <returns></returns>
        public List<IParsedHost> Analyze(List<CncFrame> frames)
        {
            var parsedHostFrames = new List<IParsedHost>();
            // Pre-incremented inside the message, so the first frame reads as 1 of frames.Count.
            var counter = 0;

            foreach (var frame in frames)
            {
                /* showing progress lines */
                if (SetFramesCountStatus)
                {
                    ProgressUtilities.SetStatus
                    (ProgressMessagesService.GetFormatMessageMessage("AnalyzingFrame"
                        , new List<object>()
                        {
                        ++counter
                        , frames.Count
                        , frame.HostElement.Id.IntegerValue
                        , ElementInfoUtils.GetMark(frame.HostElement)
                        }
                    ));
                }


                /* sortiranje layera - indexovanja prema jezgri i direkciji - interni eksterni */

                frame.Layers = this.LayerSorter.SortLayers(frame.Layers);


                /* Analiza frame elemente - layer po layer. */

                var parsedFrame = this.ParsedFrameProvider.Provide(this.DocH);
                // The parsed host is filled before any layer is analyzed, since it is handed to
                // every analyzer through BeamsLayerAnalyzerArgs.
                parsedFrame.Frame = frame;
                parsedFrame.BP = this.HostBoundingPlanesProvider.Provide(frame);
                parsedFrame.FrameVectors = frame.FrameVectors;

             
                // A frame whose bounding planes come back null is skipped entirely and does not
                // appear in the result.
                if (parsedFrame.BP != null)
                {
                    // The provider returns a transform function chosen for the host type, and it
                    // is applied to the bounding planes at once. With no provider set, the
                    // null-conditional short-circuits the whole chain and the transform stays
                    // null.
                    parsedFrame.RotationToXYZTransform = RotationCalculatorProvider?.Provide(parsedFrame).Invoke(parsedFrame.BP);

                    /* analiza za svaki layer */
                    var layerCounter = 0;
                    foreach (var layer in frame.Layers)
                    {
                        /* redovi za info u status baru */
                        ProgressUtilities.SetComment
                        (ProgressMessagesService.GetFormatMessageMessage("AnalyzingLayers"
                        , new List<object>()
                            {
                            ++layerCounter
                            , frame.Layers.Count
                            , frame.HostElement.Id.IntegerValue
                            , ElementInfoUtils.GetMark(frame.HostElement)
                            }
                        ), false);

                        // Stays null when the chosen analyzer is missing or returns null; such a
                        // layer is then left out of ParsedLayers.
                        IParsedLayer parsedLayer = null;

                        // A main-frame layer goes to the CLT analyzer when the export type is
                        // CLTPanel, or when it has parts but no layer elements. For example, a
                        // main layer made only of parts is treated as CLT under any export type.
                        // This branch is tested first because a main-frame layer that fails it
                        // still reaches the framing branch below through its MainFrame
                        // designation.
                        if ((this.FrameAnalyzerConfig.ExportConfig.FrameElementsConfig.ExportLayers == ExporteLayersType.CLTPanel
                            || ( CollectionUtils.IsNullOrEmptyIList(layer.LayerElements) 
                            && !CollectionUtils.IsNullOrEmptyIList(layer.LayerParts)))
                            && layer.LayerDesignation == LayerDesignationType.MainFrame)
                        {
                            /*
                             * ako sam odabrao export CLT panels tada layer može biti svaki koji nije framing materijala
                             * upravo zato je kod sljedeći: 
                             */

                            //the exception is the main layer. If there is a case where main layer is material (we need to export as CLT panels)
                            //we want to export it as framings
                            FilterOutBuiltInPlaceElementsAndAddLinkedElements(frame, layer);
                            // With no CLT analyzer set, this layer yields null and is dropped.
                            parsedLayer = CltAnalyzer?.Provide(new BeamsLayerAnalyzerArgs(parsedFrame, layer));
                        }
                        else if (layer.IsSheating())
                        {
                            // Sheathing layers skip the exclusion filtering; they are parsed as
                            // CLT when a CLT analyzer exists and as panels otherwise.
                            if (CltAnalyzer != null)
                            {
                                parsedLayer = CltAnalyzer.Provide(new BeamsLayerAnalyzerArgs(parsedFrame, layer));
                            }
                            else
                            {
                               
                                parsedLayer = this.FramePanelsLayerAnalyzer.Analyze(parsedFrame, layer, this.FrameAnalyzerConfig);
                             

                                    /*
                                     * FREE NAILING ZONE Managment and splitting the beams into seperate bundles
                                     * */
                                    if (!CollectionUtils.IsNullOrEmptyIList(layer.LayerNailingFreeZoneElements))
                                    {
                                        /*
                                         * parsirati front layer i to dodati ovdje
                                         * */
                                        if (this.FrameBeamsAnalyzer.Provide(new BeamsLayerAnalyzerArgs(parsedFrame, layer, true)) is ParsedLayerFrame parsedForFreeNailing)
                                        {
                                            // The same layer is parsed a second time as beams with
                                            // the nailing-free-zone flag set. Only the parsed beam
                                            // objects are kept on the panel result, and a null
                                            // ParsedBeams leaves this list null.
                                            parsedLayer.LayerFreeNailingZoneElements = parsedForFreeNailing.ParsedBeams?.Select(x => x.ParsedBeam).Cast<IParsedElement>().ToList();

                                        }
                                    }
                            }
                        }
                        else if (!CollectionUtils.IsNullOrEmptyIList(layer.LayerTotalFrames) || layer.LayerDesignation == LayerDesignationType.MainFrame)
                        {

                            // Excluded elements are removed before beam analysis so they stay out
                            // of the framing result; the lists change in place on the layer.
                            FilterOutBuiltInPlaceElementsAndAddLinkedElements(frame, layer);
                            parsedLayer = this.FrameBeamsAnalyzer.Provide(new BeamsLayerAnalyzerArgs(parsedFrame, layer));

                            // When parts may be split and count as insulation, the layer is parsed
                            // both as framing and as panels and wrapped in one combined layer. The
                            // as casts give null for Framings or Panels if the analyzers return
                            // other layer types.
                            if (layer.LayerInfoConfig?.AllowToSplitParts == true && layer.AreLayerPartsAsInsulationByFramingMemberType())
                            {
                                var panels = this.FramePanelsLayerAnalyzer.Analyze(parsedFrame, layer, this.FrameAnalyzerConfig);

                                parsedLayer = new ParsedLayerCombined
                                {
                                    Layers = new List<FrameLayerM>() { layer },
                                    LayerIndex = layer.LayerIndex,
                                    IsVirtual = layer.IsVirtual,
                                    Framings = parsedLayer as ParsedLayerFrame,
                                    Panels = panels as ParsedLayerPaneling,
                                };
                            }
                        }
                        else if (CltAnalyzer != null)
                        {
                            // Layers that are neither sheathing nor framing prefer the CLT
                            // analyzer and fall back to panels.
                            parsedLayer = CltAnalyzer.Provide(new BeamsLayerAnalyzerArgs(parsedFrame, layer));
                        }
                        else
                        {
                            parsedLayer = this.FramePanelsLayerAnalyzer.Analyze(parsedFrame, layer, this.FrameAnalyzerConfig);
                        }

                        if (parsedLayer != null)
                        {
                            // Sills are attached only when the layer produced a result, has sill
                            // elements and a sills analyzer is set.
                            if (!CollectionUtils.IsNullOrEmptyIList(layer.LayerOpeningSills) && SillsAnalyzer != null)
                            {
                                parsedLayer.Sills = SillsAnalyzer.Analyze(new BeamsLayerAnalyzerArgs(parsedFrame, layer));
                            }
                            parsedFrame.ParsedLayers.Add(parsedLayer);
                        }
                    }


                    // A frame is returned only if at least one of its layers produced a parsed
                    // layer.
                    if (!CollectionUtils.IsNullOrEmptyIList(parsedFrame.ParsedLayers))
                    {
                        parsedHostFrames.Add(parsedFrame);
                    }
                }
            }

            return parsedHostFrames;
        }

/// <summary>
/// Filters the layer element list and part list so that ih dosn't include elements that are built in place. 
/// That elements are parsed seperatelly after framing analysis.
/// </summary>
/// <param name="frame"></param>
/// <param name="layer"></param>
        private static void FilterOutBuiltInPlaceElementsAndAddLinkedElements(CncFrame frame, FrameLayerM layer)
        {
            // Any exception during filtering is swallowed, so a failure can leave some lists
            // filtered and others untouched.
            try
            {
                // Hosts that are views, family instances, direct shapes or trusses return at once
                // and keep every element.
                if (frame.HostElement is View || frame.HostElement is FamilyInstance || frame.HostElement is DirectShape || frame.HostElement is Truss)
                {
                    return;
                }

                if(!CollectionUtils.IsNullOrEmptyIList(layer.LayerElements))
                {
                    // Removes elements whose exclude-from-assembly parameter, read from instance
                    // or type, is true, but keeps pads even when flagged. The same rule is applied
                    // to parts and excluded elements below.
                    layer.LayerElements.RemoveAll(element => !layer.MemberIsPad(element) && ParameterUtilsAc.GetParameterValueAsBooleanNotNullableInstanceOrType(element, GLOBAL_PARAMETERS.EXCLUDE_FROM_ASSEMBLY_IF_PARAMETER_TRUE));
                }

                if(!CollectionUtils.IsNullOrEmptyIList(layer.LayerParts))
                {
layer.LayerParts.RemoveAll(element => !layer.MemberIsPad(element) &&  ParameterUtilsAc.GetParameterValueAsBooleanNotNullableInstanceOrType(element, GLOBAL_PARAMETERS.EXCLUDE_FROM_ASSEMBLY_IF_PARAMETER_TRUE));
                }

                if (!CollectionUtils.IsNullOrEmptyIList(layer.ExcludedLayerElements))
                {
                    layer.ExcludedLayerElements.RemoveAll(element => !layer.MemberIsPad(element) && ParameterUtilsAc.GetParameterValueAsBooleanNotNullableInstanceOrType(element, GLOBAL_PARAMETERS.EXCLUDE_FROM_ASSEMBLY_IF_PARAMETER_TRUE));
                }

            }
            catch
            {

            }
        }









    }


}
