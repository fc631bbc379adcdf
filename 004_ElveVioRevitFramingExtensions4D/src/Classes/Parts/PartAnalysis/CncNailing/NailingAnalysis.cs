/*
 * Works out the nailing data for the parts of one sheathing layer in a framed host, and can draw
 * the resulting nailing curves into the document. Export first calls InitData. InitData orients
 * the layer normal, picks the frame the layer is nailed to, collects the layer's parts and that
 * frame's beams, and measures the offset between the part and the framing layer. These values feed
 * a new NailingAnalysisEngine, and each result it returns is tagged with the chosen frame.
 * DrawNailingLines runs Export without a sheeting-layer list, turns each result into sorted curves
 * and draws them.
 */
using System.Collections.Generic;
using System.Linq;
using ElveVio.CompoundStructureExtensions.Classes;
using ElveVio.CompoundStructureExtensions.Utilities;
using ElveVio.ElementUtils;
using ElveVio.Geometry;
using ElveVio.GeometryAnalyzer.ExtensionMethods;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using ElveVio.Revit.FramingExtensions4D.Frame.Layers;
using ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame;
using ElveVio.Utilities;
using Autodesk.Revit.DB;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.CncNailing
{
    public class NailingAnalysis
    {
        /// <summary>
        /// Replaced on every Export call, so it only reflects the most recent layer exported.
        /// </summary>
        private NailingAnalysisEngine _analysisEngine;
        private readonly CurrentCncNailingConfiguration _currentConfig;

        public NailingAnalysis(CurrentCncNailingConfiguration currentConfig)
        {
            _currentConfig = currentConfig;
        }

        /// <summary>
        /// Passing null for the sheeting layers makes FindClosestFarmeToLayer defer to
        /// SheatingPartManagerBase. Any exception ends the drawing loop without being reported.
        /// </summary>
        public void DrawNailingLines(FramingHost frameHost, CompoundStructureLayerInfo partLayer)
        {
            try
            {
                var nailingInfos = Export(frameHost, partLayer, null);
                foreach (var partNailingInfo in nailingInfos)
                {
                    var cncNailing = CncNailingCalculator.GetNailingCurvesSorted(partNailingInfo, frameHost);
                    foreach (var curveInfo in cncNailing)
                    {
                        DrawUtils.DrawCurve(frameHost.Document, curveInfo.C);
                    }
                    // The document is regenerated once per part, and the active view is refreshed
                    // once more after all parts are done.
                    DocumentRefreshUtils.RegenerateWithRefreshActiveView(frameHost.Document);
                }
                DocumentRefreshUtils.RefreshActiveView(frameHost.Document);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Any exception returns an empty list instead of throwing. When the engine itself returns
        /// null, that null is passed back unchanged.
        /// </summary>
        public List<PartNailingInfo> Export(FramingHost frameHost, CompoundStructureLayerInfo partLayer,
            List<HostObjectLayerConfigVM> sheetingLayersVm, List<ElementId> filteredOutLayerPartsIds = null)
        {
            var result = new List<PartNailingInfo>();
            try
            {
                TotalFrame closestFrameToSplitBy;
                XYZ normal;
                List<Part> layerParts;
                List<FamilyInstance> allBeams;
                //prohodyat vse balki, no ydalyatsya dublikaty!
                double distanceFromPartOuterFaceToFramingLayerOuterFace;
                normal = InitData(frameHost, partLayer, sheetingLayersVm, out closestFrameToSplitBy, out layerParts, out allBeams, out distanceFromPartOuterFaceToFramingLayerOuterFace);

                // The beam filter delegate is bound to the chosen frame and document, so the
                // engine's beam filtering works against that frame only.
                _analysisEngine =
                    new NailingAnalysisEngine(_currentConfig, frameHost,
                        distanceFromPartOuterFaceToFramingLayerOuterFace, normal,
                        new NailingFilterForFraming(closestFrameToSplitBy, frameHost.Document).FilterBeamsUnderPart);

                if (!CollectionUtils.IsNullOrEmptyIList(filteredOutLayerPartsIds))
                {
                    // Parts are matched by ElementId equality. Each part is checked against every
                    // filtered id.
                    layerParts.RemoveAll(part => filteredOutLayerPartsIds.Any(id => part.Id == id));
                }

                var nailingInfos = _analysisEngine.Export(layerParts, allBeams);
                if (!CollectionUtils.IsNullOrEmptyIList(nailingInfos))
                {
                    // Every info records the frame it was computed against, so consumers know
                    // which frame the part was nailed to.
                    nailingInfos.ForEach(x => x.PartNailedToFrame = closestFrameToSplitBy);
                }
                return nailingInfos;
            }
            catch
            {
                // ignored
            }

            return result;
        }

        /// <summary>
        /// Needs a frame to be found. If FindClosestFarmeToLayer returns null, the beam lookup
        /// below throws, and Export catches it. The normal is reversed for layers that are not on
        /// the exterior side of the core.
        /// </summary>
        public static XYZ InitData(FramingHost frameHost, CompoundStructureLayerInfo partLayer,
            List<HostObjectLayerConfigVM> sheetingLayersVm, out TotalFrame closestFrameToSplitBy, out List<Part> layerParts,
            out List<FamilyInstance> allBeams, out double distanceFromPartOuterFaceToFramingLayerOuterFace)
        {
            var normal = frameHost.Fv.Normal;
            if (!partLayer.IsExteriorFromCore)
            {
                normal = normal.Negate();
            }

            var allLayers = HostObjectProfileUtilities.GetAllLayers(frameHost.ParentHost);
            var framesInHost = TotalFrameUtils.GetTotalFramesFromElement(frameHost);
            var closestFrame = FindClosestFarmeToLayer(frameHost.Document, allLayers, framesInHost, partLayer, sheetingLayersVm);

            var allParts = ElveVio.ElementUtils.PartUtilities.PartUtilities.GetAllParts(frameHost.ParentHost);
            layerParts = Assembly.CreateUpdate.Parts.AssemblyPartsByConfigUtilities.GetLayerParts(frameHost,
                new List<CompoundStructureLayerInfo>() { partLayer }, allParts, frameHost.Fv.BottomToTop);

            // removeDuplicates drops repeated beams so each beam is analysed once.
            allBeams = closestFrame.GetAllFrameBeams(frameHost.Document, removeDuplicates: true);

            // Replaces the frame's main layer with the same-LayerId entry from allLayers, so that
            // the CenterCurve used below comes from the same layer list as the part layer. This
            // changes the shared frame object.
            closestFrame.LayerInfo.MainLayer =
                allLayers.Find(x => x.Layer.LayerId == closestFrame.LayerInfo.MainLayer.Layer.LayerId);

            // A layer passed without a center curve is swapped for its same-LayerId entry. Only
            // the local reference changes; the caller's object is untouched.
            if (partLayer.CenterCurve == null)
            {
                partLayer = allLayers.Find(x => x.Layer.LayerId == partLayer.Layer.LayerId);
            }

            // Subtracting both half-widths from the centre-line distance gives the gap between the
            // facing layer faces, and adding the part width reaches the part's far face. Example:
            // distance 0.1, frame width 0.12, part width 0.04 gives 0.1 − 0.06 − 0.02 + 0.04 =
            // 0.06, which becomes 0.061 with the margin below.
            distanceFromPartOuterFaceToFramingLayerOuterFace =
                CurveUtils.GetDistanceBetweenParallelLines(closestFrame.LayerInfo.MainLayer.CenterCurve,
                    partLayer.CenterCurve) - closestFrame.LayerInfo.MainLayer.Layer.Width / 2 - partLayer.Layer.Width / 2 + partLayer.Layer.Width;
            distanceFromPartOuterFaceToFramingLayerOuterFace = distanceFromPartOuterFaceToFramingLayerOuterFace + 0.001;
            closestFrameToSplitBy = closestFrame;

            return normal;
        }

        /// <summary>
        /// Without sheeting layers, the lookup is delegated. With one frame, that frame is
        /// returned; with none, null. With several frames, the search starts at the part layer and
        /// walks the layer list. It skips any layer matching a sheeting layer and returns the first
        /// frame whose main layer matches and whose beams have no nailing-free-zone member. If no
        /// frame qualifies, it returns whatever the last Find produced, which may be null or a
        /// frame that failed the beam check.
        /// </summary>
        public static TotalFrame FindClosestFarmeToLayer(Document doc, List<CompoundStructureLayerInfo> allLayers,
            List<TotalFrame> framesInHost,
            CompoundStructureLayerInfo partLayer, List<HostObjectLayerConfigVM> sheetingLayersVm)
        {
            if (CollectionUtils.IsNullOrEmptyIList(sheetingLayersVm))
            {
                return SheatingPartManagerBase.FindClosestFarmeToLayer(doc, allLayers, framesInHost, partLayer, false);
            }

            TotalFrame closestFrame = null;

            try
            {
                if (framesInHost.Count > 1)
                {
                    var hasCoreBoundaryLayers = false;
                    var partLayerIndex = 0;
                    // If the part layer is not found, partLayerIndex stays 0. The core flag only
                    // considers layers up to and including the part layer, because the loop stops
                    // there.
                    for (var i = 0; i < allLayers.Count; i++)
                    {
                        var iLayer = allLayers[i];
                        if (!hasCoreBoundaryLayers)
                        {
                            hasCoreBoundaryLayers = iLayer.IsInCoreBoundary;
                        }

                        if (LayerComparer.IsEqual(doc, iLayer, partLayer))
                        {
                            partLayerIndex = i;
                            break;
                        }
                    }
                    if (hasCoreBoundaryLayers)
                    {
                        // When a core-boundary layer precedes the part layer, the search walks
                        // toward index 0; otherwise it walks toward the end of the list.
                        for (var i = partLayerIndex - 1; i >= 0; i--)
                        {
                            var pretenderLayer = allLayers[i];
                            if (!sheetingLayersVm.Any(x => LayerComparer.IsEqual(doc, x, pretenderLayer)))
                            {
                                closestFrame = framesInHost.Find(x =>
                                    LayerComparer.IsEqual(doc, x.LayerInfo.MainLayer, pretenderLayer));
                                if (closestFrame != null)
                                {
                                    #region Neighboring frame identification
                                    // A frame with any beam in a nailing-free zone is passed over,
                                    // and the search continues to the next layer.
                                    if (closestFrame.GetAllFrameBeams(doc, removeDuplicates: true).All(beam => !beam.IsNailingFreeZoneMember()))
                                    {
                                        return closestFrame;
                                    }
                                    #endregion
                                }
                            }
                        }
                    }
                    else
                    {
                        for (var i = partLayerIndex + 1; i < allLayers.Count; i++)
                        {
                            var pretenderLayer = allLayers[i];
                            if (!sheetingLayersVm.Any(x => LayerComparer.IsEqual(doc, x, pretenderLayer)))
                            {
                                closestFrame = framesInHost.Find(x =>
                                    LayerComparer.IsEqual(doc, x.LayerInfo.MainLayer, pretenderLayer));
                                if (closestFrame != null)
                                {
                                    #region Neighboring frame identification
                                    if (closestFrame.GetAllFrameBeams(doc, removeDuplicates: true).All(beam => !beam.IsNailingFreeZoneMember()))
                                    {
                                        return closestFrame;
                                    }
                                    #endregion
                                }
                            }
                        }
                    }
                }
                else if (framesInHost.Any())
                {
                    closestFrame = framesInHost[0];
                }
            }
            catch
            {
                //ignored
            }

            return closestFrame;
        }
    }
}
