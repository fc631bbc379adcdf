/*
 * Fills each layer of a CncFrame with the Revit elements and parts that CNC export uses, then adds
 * drill cuts found among the elements hosted by the frame's host. For each layer,
 * CollectFrameLayersMembers takes one of three paths. Non-main layers flagged as sheathing by
 * config get only parts. Layers with total frames get frame members, connectors, pads, linked
 * framing, parts and, when configured, opening sills and headers. All other layers get only parts.
 * The injected extraction functions and connector factory do the Revit queries, and after the loop
 * the nested sheathing collector replaces the nailing-free lists of sheathing layers. The frame
 * passed in is changed in place and returned.
 */
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.CncWood.ExporterConfiguration;
using ElveVio.CncWood.Service.Frame.LayeredFrame;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.CncWood.Utils;
using ElveVio.CompoundStructureExtensions.Classes;
using ElveVio.ElementExtentions.StorageClasses.CNC.DataClasses;
using ElveVio.ElementUtils;
using ElveVio.GeometryAnalyzer.ExtensionMethods;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.ValueObjects;
using ElveVio.Repository.Data.Factory.Interfaces;
using ElveVio.Revit.FramingExtensions4D.Classes.Assembly.Utils;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;
using ElveVio.Revit.FramingExtensions4D.Frame.Layers;
using ElveVio.Utilities;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElveVio.CncWood.BuisnessLogic.Frame.CncFrameMembersCollector
{
    public class CncFrameLayersMembersCollector
    {
        private StructuralMaterialType _materialType = StructuralMaterialType.Wood;
        /// <summary>
        /// Given a document, a set of total frames and a material, returns their frame members; the
        /// same function is handed to the sheathing collector, so both classes extract members the
        /// same way.
        /// </summary>
        private Func<Document, List<TotalFrame>, StructuralMaterialType, List<Element>> _totalFrameMembersExtractionFunc;
        /// <summary>
        /// Called with the host, a layer's compound-structure info and a flag; every path calls it
        /// twice, with false for LayerParts and true for LayerPartsWithExcluded.
        /// </summary>
        private Func<HostObject, CompoundStructureLayerInfo, bool, List<Part>> _layerPartsExtractor;
        /// <summary>
        /// Builds, per layer, a provider that returns that layer's structural connector elements
        /// from a document.
        /// </summary>
        private IFactory<IValueProvider<Document, List<Element>>, FrameLayerM> _structuralConnectorCollectorForFrameElementsFactory;
        private SheathingNailingFreeZonesCollector _sheathingNailingFreeZonesCollector;

        public CncFrameLayersMembersCollector(StructuralMaterialType materialType,
            Func<Document, List<TotalFrame>, StructuralMaterialType, List<Element>> totalFrameMembersExtractionFunc,
            Func<HostObject, CompoundStructureLayerInfo, bool,List<Part>> layerPartsExtractor,
            IFactory<IValueProvider<Document,List<Element>>, FrameLayerM> structuralConnectorCollectorForFrameElementsFactory)
        {
            _materialType = materialType;
            _totalFrameMembersExtractionFunc = totalFrameMembersExtractionFunc;
            _structuralConnectorCollectorForFrameElementsFactory = structuralConnectorCollectorForFrameElementsFactory;
            _layerPartsExtractor = layerPartsExtractor;
            // The nested collector gets the same material and extraction function as this class.
            _sheathingNailingFreeZonesCollector = new SheathingNailingFreeZonesCollector(materialType, totalFrameMembersExtractionFunc);
        }

        /// <summary>
        /// Returns the frame it was given; a null or empty Layers list leaves it untouched and
        /// skips both the sheathing pass and hosted cut collection.
        /// </summary>
        public CncFrame CollectFrameLayersMembers(CncFrame layeredHost, FrameAnalyzerConfiguration frameAnalyzerConfig)
        {
            if (!CollectionUtils.IsNullOrEmptyIList(layeredHost.Layers))
            {
                foreach (var layer in layeredHost.Layers)
                {
                    // Sheathing layers take this branch even when they have total frames, so they
                    // never get LayerElements here; their nailing-free members are filled by the
                    // sheathing collector after the loop.
                    if (layer.IsMain == false && layer.IsSheatingByConfig())
                    {
                        // HostElement is cast with as, so a host that is not a HostObject reaches
                        // the extractor as null.
                        layer.LayerParts = _layerPartsExtractor(layeredHost.HostElement as HostObject, layer.CompoundLayerStructureInfo, false);
                        layer.LayerPartsWithExcluded = _layerPartsExtractor(layeredHost.HostElement as HostObject, layer.CompoundLayerStructureInfo, true);
                        layer.LayerTypeFromConfig = FrameLayerType.Sheating;
                    }
                    else if (!CollectionUtils.IsNullOrEmptyIList(layer.LayerTotalFrames))
                    {
                        // For the two saw types named here, frame members are not extracted; such
                        // layers only get parts in the step further down.
                        if (Core.SawType != CncType.Brema && Core.SawType != CncType.Holzma)
                        {
                            layer.LayerElements = _totalFrameMembersExtractionFunc(layeredHost.HostElement.Document, layer.LayerTotalFrames, _materialType);
                            if (!CollectionUtils.IsNullOrEmptyIList(layer.LayerElements))
                            {
                                // Elements whose detail command name, lowercased, is "wis" are
                                // dropped from the frame members; the sill and header step below
                                // keeps exactly such elements instead.
                                layer.LayerElements.RemoveAll(x => GeometryAnalyzer.GeometryParsers.Cuts.CutsByDetailsHelperUtils.GetDetailCommandName(x)?.ToLower() == "wis");
                                // Nailing-free zone members are moved, not copied: they go to
                                // their own list and are removed from LayerElements, so the two
                                // lists do not overlap.
                                layer.LayerNailingFreeZoneElements = layer.LayerElements.FindAll(e => e.IsNailingFreeZoneMember());
                                if (!CollectionUtils.IsNullOrEmptyIList(layer.LayerNailingFreeZoneElements))
                                {
                                    layer.LayerElements.RemoveAll(e => e.IsNailingFreeZoneMember());
                                }
                                // Each optional step has its own try, so a failure leaves that
                                // property as it was and the following steps still run.
                                try
                                {
                                    var connectionWoodFlow = _structuralConnectorCollectorForFrameElementsFactory.Construct(layer);
                                    layer.LayerStrucutralConnectionElements = connectionWoodFlow.Provide(layeredHost.HostElement.Document);
                                }
                                catch { }
                                try
                                {
                                    // Top and bottom pads are read straight from the total frames,
                                    // not from the filtered LayerElements.
                                    layer.LayerTopPads = TotalFrameHelperUtils.GetFrameTopPadsWoodenNonEmptyMembers(layeredHost.HostElement.Document, layer.LayerTotalFrames, _materialType);
                                    layer.LayerBottomPads = TotalFrameHelperUtils.GetFrameBottomPadsWoodenNonEmptyMembers(layeredHost.HostElement.Document, layer.LayerTotalFrames, _materialType);
                                }
                                catch { }
                                try
                                {
                                    if (layeredHost.HostElement is HostObject host)
                                    {
                                        // Framing linked to the wall is merged into LayerElements.
                                        // Cast throws if any layer element is not a
                                        // FamilyInstance, and the catch then skips this whole
                                        // step.
                                        var linkFied = FrameAssemblyUtilities.GetLinkedToWall<FamilyInstance>(host, layer.LayerElements, layer.LayerElements.Cast
                                            <FamilyInstance>().ToList(), BuiltInCategory.OST_StructuralFraming, false);
                                        if (!CollectionUtils.IsNullOrEmptyIList(linkFied))
                                        {
                                            if (linkFied.All(x => x is FamilyInstance))
                                            {
                                                foreach (var le in linkFied)
                                                {
                                                    // Matching by UniqueId keeps members that are
                                                    // already present from being added twice.
                                                    if (!layer.LayerElements.Any(e => e.UniqueId == le.UniqueId))
                                                    {
                                                        layer.LayerElements.Add(le);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                catch { }
                                // Parts are extracted after the member steps whether or not those
                                // steps failed.
                                layer.LayerParts = _layerPartsExtractor(layeredHost.HostElement as HostObject, layer.CompoundLayerStructureInfo, false);
                                layer.LayerPartsWithExcluded = _layerPartsExtractor(layeredHost.HostElement as HostObject, layer.CompoundLayerStructureInfo, true);
                            }
                            else
                            {
                                // No frame members were found, so the layer is marked virtual and
                                // gets only parts.
                                layer.IsVirtual = true;
                                layer.LayerParts = _layerPartsExtractor(layeredHost.HostElement as HostObject, layer.CompoundLayerStructureInfo, false);
                                layer.LayerPartsWithExcluded = _layerPartsExtractor(layeredHost.HostElement as HostObject, layer.CompoundLayerStructureInfo, true);
                            }
                        }
                        // This runs for every layer with total frames when the saw type is one of
                        // the two or the export type is CLTPanel, so layers that skipped member
                        // extraction still get parts; on the other paths it extracts again and
                        // replaces parts already set.
                        if (Core.SawType == CncType.Brema || Core.SawType == CncType.Holzma || frameAnalyzerConfig.ExportConfig.FrameElementsConfig.ExportLayers == ExporteLayersType.CLTPanel)
                        {
                            layer.LayerParts = _layerPartsExtractor(layeredHost.HostElement as HostObject, layer.CompoundLayerStructureInfo, false);
                            layer.LayerPartsWithExcluded = _layerPartsExtractor(layeredHost.HostElement as HostObject, layer.CompoundLayerStructureInfo, true);
                        }
                        // The null-conditional chain compared with true means a null anywhere in
                        // it turns this step off.
                        if(frameAnalyzerConfig?.ExportConfig?.DetailsExportSetup?.ExportSillsDetails == true)
                        {
                            // Заполнение балок слоя подоконников и ригелей в соответствии с настройками экспорта: ExportSillsDetails
                            foreach (var tf in layer.LayerTotalFrames)
                            {
                                // The try wraps one total frame, so a failing opening skips the
                                // rest of that frame's openings but not the other frames.
                                try
                                {
                                    if (!CollectionUtils.IsNullOrEmptyIList(tf.FrameOpenings))
                                    {
                                        foreach (var fi in tf.FrameOpenings)
                                        {
                                            var sillBeams = fi.GetSillBeams(layeredHost.DocH.Doc);
                                            if (!CollectionUtils.IsNullOrEmptyIList(sillBeams))
                                            {
                                                // Only sill beams whose lowercased detail command
                                                // name is "wis" are kept; beams with a null name are
                                                // removed too.
                                                sillBeams.RemoveAll(x => GeometryAnalyzer.GeometryParsers.Cuts.CutsByDetailsHelperUtils.GetDetailCommandName(x)?.ToLower() != "wis");
                                                layer.LayerOpeningSills.AddRange(sillBeams);
                                            }
                                            var headerBeams = fi.GetHeaderBeams(layeredHost.DocH.Doc);
                                            if (!CollectionUtils.IsNullOrEmptyIList(headerBeams))
                                            {
                                                headerBeams.RemoveAll(x => GeometryAnalyzer.GeometryParsers.Cuts.CutsByDetailsHelperUtils.GetDetailCommandName(x)?.ToLower() != "wis");
                                                // Header beams go into the same LayerOpeningSills
                                                // list as the sills.
                                                layer.LayerOpeningSills.AddRange(headerBeams);
                                            }
                                        }
                                    }
                                }
                                catch (Exception) { }
                            }
                            if (!CollectionUtils.IsNullOrEmptyIList(layer.LayerOpeningSills))
                            {
                                if (!CollectionUtils.IsNullOrEmptyIList(layer.LayerElements))
                                {
                                    // Sills and headers gathered above are removed from
                                    // LayerElements by UniqueId, so an element ends up in at most
                                    // one of the two lists.
                                    layer.LayerElements.RemoveAll(e => layer.LayerOpeningSills.Any(sill => sill.UniqueId == e.UniqueId));
                                }
                            }
                        }
                    }
                    else
                    {
                        // Layers that are neither sheathing nor have total frames get only parts.
                        layer.LayerParts = _layerPartsExtractor(layeredHost.HostElement as HostObject, layer.CompoundLayerStructureInfo, false);
                        layer.LayerPartsWithExcluded = _layerPartsExtractor(layeredHost.HostElement as HostObject, layer.CompoundLayerStructureInfo, true);
                    }
                }
                // Runs once after all layers are filled and replaces LayerNailingFreeZoneElements
                // of each non-main sheathing layer, but only when some main layer has
                // LayerMainElements.
                _sheathingNailingFreeZonesCollector.Collect(layeredHost);
                layeredHost = CollectCutsByHostElements(layeredHost);
            }
            return layeredHost;
        }

        /// <summary>
        /// Scans the elements hosted by the frame's host and appends each drill element with a
        /// nonzero depth to HostedCuts; any exception ends the scan and keeps the cuts added so
        /// far.
        /// </summary>
        private CncFrame CollectCutsByHostElements(CncFrame layeredHost)
        {
            try
            {
                var elements = HostUtils.FindElementsHostetByElement(layeredHost.HostElement, layeredHost.HostElement.Document);
                if (!CollectionUtils.IsNullOrEmptyIList(elements))
                {
                    foreach (var element in elements)
                    {
                        if (GeometryAnalyzer.GeometryParsers.CutParsing.Cuts.RoundHoleCuts.DrillCutByDetailParser.IsDrillElement(element))
                        {
                            var drillCut = GeometryAnalyzer.GeometryParsers.CutParsing.Cuts.RoundHoleCuts.DrillCutByDetailParser.InitializeByDetail(element as FamilyInstance);
                            // Depth is compared with 0 through IsDoubleEqual, so drills whose
                            // depth counts as zero are skipped, as are elements for which
                            // InitializeByDetail returns null.
                            if (drillCut != null && !ElveVio.Utilities.Extensions.DoubleExtensionMethods.IsDoubleEqual(drillCut.Depth, 0))
                            {
                                layeredHost.HostedCuts.Add(drillCut);
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
            return layeredHost;
        }
    }
}
