/*
 * Computes nail curves for a host's paneling layer by calling CutNailingCalculator.Export. The
 * call receives the first layer's compound structure info, the host element, an ordered list of
 * sheathing layer configs, the converted nailing config, the element and part filters, and the
 * excluded part ids. The sheathing order comes from FrameAssemblyUtilities.GetSheathingLayers.
 * When that returns nothing, the order is rebuilt from the frame's own sheathing layers: internal
 * layers first, then exterior layers, each group aligned to frame layers sorted by LayerIndex.
 * Missing inputs, an empty result or any exception all give null.
 */
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.ElementExtentions;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame;
using ElveVio.Revit.FramingExtensions4D.Frame.Layers;
using ElveVio.Utilities;
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using CncFrame = ElveVio.CncWood.Service.Frame.LayeredFrame.CncFrame;
using CurrentCncNailingConfiguration = ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame.CurrentCncNailingConfiguration;
using CutNailingCalculator = ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame.CncNailingCalculator;
using LayerComparer = ElveVio.Revit.FramingExtensions4D.Frame.Layers.LayerComparer;
using SheatingNailingConfig = ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig.SheatingNailingConfig;

namespace ElveVio.CncWood.Service.CncDataFormat.Implementations.WupMachine.Providers.NailingLines
{
    public class NailingToBeamsCompleteProvider : INailingLinesProvider
    {
        private DocumentContainer _docH;

        public NailingToBeamsCompleteProvider(DocumentContainer docH)
        {
            _docH = docH;
        }

        public NailingLinesProviderResult Provide(NailingLinesProviderArgs item)
        {
            try
            {
                // If Host, Layer or Config is null, nothing is calculated and the method falls
                // through to return null.
                if (item?.Host != null && item?.Layer != null && item?.Config != null)
                {
                    // This starts as null and is passed by ref, so Export sets the configuration
                    // that is returned as AppliedConfig.
                    CurrentCncNailingConfiguration currentLayerConfig = null;

                    // Only Part elements among the first layer's excluded elements become
                    // exclusions. If ExcludedLayerElements is null, the list is null.
                    List<ElementId> exclusions = item
                        .Layer.Layers[0].ExcludedLayerElements
                        ?.FindAll(x => x is Part)
                        ?.Select(x => x.Id)
                        ?.ToList();
                    var result = CutNailingCalculator.Export(
                        item.Layer.Layers[0].CompoundLayerStructureInfo,
                        new FramingHost(item.Host.Frame.HostElement),
                        GetSheathingLayersInfo(item.Host.Frame),
                        ref currentLayerConfig,
                        item.Config.GetAsCncNailingConfig(),
                        item.NailingElementsFiltering,
                        item.Config.NailingPartsFiltering,
                        exclusions,
                        item.IsRotatedBeamPredicate);

                    // A null or empty curve list returns null rather than a result object with no
                    // curves.
                    if (!result.IsNullOrEmptyIList())
                    {
                        return new NailingLinesProviderResult()
                        {
                            AppliedConfig = currentLayerConfig,
                            NailCurves = result,
                        };
                    }
                }
            }
            catch
            {
            }

            // Exceptions from the calculation are caught and end here, giving the same null as the
            // no-result cases.
            return null;
        }

        /// <summary>
        /// Returns the sheathing layer configs in the order Export receives them. The assembly
        /// utilities' list is used as is when it is non-empty.
        /// </summary>
        public static List<HostObjectLayerConfigVM> GetSheathingLayersInfo(
                CncFrame frame)
        {
            var sortedSheathingLayers =
                ElveVio.Revit.FramingExtensions4D.Classes.Assembly.Utils.FrameAssemblyUtilities.GetSheathingLayers(
                    new FramingHost(frame.HostElement));

            try
            {
                if (sortedSheathingLayers.IsNullOrEmptyIList())
                {
                    // Fallback source: the frame's layers that report IsSheating, mapped to their
                    // LayerInfoConfig. ToList makes a new list, so clearing it later leaves
                    // frame.Layers untouched.
                    sortedSheathingLayers =
                        frame.Layers
                        .FindAll(x => x.IsSheating())
                        ?.Select(x => x.LayerInfoConfig)
                        ?.ToList();
                    if (!sortedSheathingLayers.IsNullOrEmptyIList())
                    {
                        // The reference layers exclude the main frame and are split by
                        // IsExteriorFromCore. Each group is sorted by LayerIndex so that
                        // OrderLayers can follow that order.
                        List<ElveVio.CncWood.Service.Frame.LayeredFrame.FrameLayerM> coreLayers = frame
                            .Layers.FindAll(x =>
                                x.LayerDesignation != LayerDesignationType.MainFrame
                                && !x.CompoundLayerStructureInfo.IsExteriorFromCore
                            )?.OrderBy(x => x.LayerIndex)?.ToList();

                        List<ElveVio.CncWood.Service.Frame.LayeredFrame.FrameLayerM> externalLayers = frame
                            .Layers.FindAll(x =>
                                x.LayerDesignation != LayerDesignationType.MainFrame
                                && x.CompoundLayerStructureInfo.IsExteriorFromCore
                            )?.OrderBy(x => x.LayerIndex)?.ToList();

                        List<HostObjectLayerConfigVM> exteriorSheathingLayer = new List<HostObjectLayerConfigVM>();
                        List<HostObjectLayerConfigVM> shetingLayerAdapter = new List<HostObjectLayerConfigVM>();
                        // Layers that are exterior from core or in the core boundary form the
                        // exterior group, and the remaining layers form the internal group, so
                        // each sheathing layer falls into exactly one group.
                        var exteriorConstructiveLayers = sortedSheathingLayers.FindAll(x
                            => x.IsExteriorFromCore || x.IsInCoreBoundary);
                        if (!externalLayers.IsNullOrEmptyIList() && !exteriorConstructiveLayers.IsNullOrEmptyIList())
                        {
                            exteriorSheathingLayer = OrderLayers(
                                frame.DocH.Doc,
                                externalLayers,
                                exteriorConstructiveLayers);
                        }
                        else
                        {
                            // Without reference layers, the exterior group is reversed in place,
                            // so [A,B,C] becomes [C,B,A]. The internal group is not reversed in
                            // its matching fallback.
                            exteriorConstructiveLayers.Reverse();
                            exteriorSheathingLayer = exteriorConstructiveLayers;
                        }

                        var internalConstructiveLayers =
                            sortedSheathingLayers
                            .FindAll(x => !x.IsExteriorFromCore && !x.IsInCoreBoundary);
                        if (!coreLayers.IsNullOrEmptyIList() && !internalConstructiveLayers.IsNullOrEmptyIList())
                        {
                            shetingLayerAdapter = OrderLayers(
                                frame.DocH.Doc,
                                coreLayers,
                                internalConstructiveLayers);
                        }
                        else
                        {
                            shetingLayerAdapter = internalConstructiveLayers;
                        }

                        // The list is rebuilt as the internal group followed by the exterior
                        // group. Layers that OrderLayers could not match to a reference are
                        // dropped at this point.
                        sortedSheathingLayers.Clear();
                        sortedSheathingLayers.AddRange(shetingLayerAdapter);
                        sortedSheathingLayers.AddRange(exteriorSheathingLayer);
                    }
                }
            }
            catch (Exception)
            {
            }

            // If an exception occurs partway through, the list is returned as it stood at that
            // moment.
            return sortedSheathingLayers;
        }

        /// <summary>
        /// Walks the reference layers in order and takes the first config that
        /// LayerComparer.IsEqual matches to each reference's compound structure info. For example,
        /// with references [R1,R2,R3] and configs [X,Y], where Y matches R1 and X matches R3, the
        /// result is [Y,X]. If two references match the same config, it is added twice.
        /// </summary>
        private static List<HostObjectLayerConfigVM> OrderLayers(
                Document doc,
                List<ElveVio.CncWood.Service.Frame.LayeredFrame.FrameLayerM> referenceLayers,
                List<HostObjectLayerConfigVM> layers)
        {
            try
            {
                List<HostObjectLayerConfigVM> returnLayersConfig = new List<HostObjectLayerConfigVM>();
                foreach (var reference in referenceLayers)
                {
                    var referenceLayer = layers.Find(x
                        => LayerComparer.IsEqual(
                            doc,
                            x,
                            reference.CompoundLayerStructureInfo));
                    if (referenceLayer != null)
                    {
                        returnLayersConfig.Add(referenceLayer);
                    }
                }

                return returnLayersConfig;
            }
            catch (Exception)
            {
            }

            // If comparing throws, the input configs are returned unchanged and in their original
            // order.
            return layers;
        }
    }
}
