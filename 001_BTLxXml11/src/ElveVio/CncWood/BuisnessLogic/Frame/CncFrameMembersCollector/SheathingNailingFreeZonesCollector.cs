/*
 * Gathers the nailing-free zone members for each sheathing layer of a CncFrame. Collect finds the
 * first main layer that has LayerMainElements and uses its index as the reference for every
 * non-main sheathing layer. For each such layer it calls
 * CollectNailingFreeZoneElementsForSheathingLayer. That method takes the layer's own nailing-free
 * members, then those of neighbouring non-sheathing layers on the side away from the main layer.
 * CollectNailingFreeZoneElements filters one layer through the injected extraction function.
 */
using ElveVio.CncWood.Service.Frame.LayeredFrame;
using ElveVio.GeometryAnalyzer.ExtensionMethods;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;
using ElveVio.Utilities;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System;
using System.Collections.Generic;

namespace ElveVio.CncWood.BuisnessLogic.Frame.CncFrameMembersCollector
{
    class SheathingNailingFreeZonesCollector
    {
        private StructuralMaterialType _materialType = StructuralMaterialType.Wood;
        private Func<Document, List<TotalFrame>, StructuralMaterialType, List<Element>> _totalFrameMembersExtractionFunc;

        internal SheathingNailingFreeZonesCollector(StructuralMaterialType materialType,
            Func<Document, List<TotalFrame>, StructuralMaterialType, List<Element>> totalFrameMembersExtractionFunc)
        {
            _materialType = materialType;
            _totalFrameMembersExtractionFunc = totalFrameMembersExtractionFunc;
        }

        internal void Collect(CncFrame layeredHost)
        {
            // FindIndex returns -1 when no main layer has LayerMainElements; then no sheathing
            // layer is touched and their lists keep any earlier values.
            var mainLayerIndex = layeredHost.Layers.FindIndex(x => x.IsMain == true && !CollectionUtils.IsNullOrEmptyIList(x.LayerMainElements));
            if (mainLayerIndex > -1)
            {
                for (int i = 0; i < layeredHost.Layers.Count; i++)
                {
                    if (layeredHost.Layers[i].IsMain == false && layeredHost.Layers[i].IsSheatingByConfig())
                    {
                        // The list is replaced as a whole, not appended to.
                        layeredHost.Layers[i].LayerNailingFreeZoneElements = CollectNailingFreeZoneElementsForSheathingLayer(layeredHost, i, mainLayerIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Example: with layers [frame A, sheathing, main, sheathing, frame B] and main at index 2,
        /// the sheathing at 1 walks down to index 0 and the sheathing at 3 walks up to index 4, so
        /// each picks up the nailing-free members of its outer frame layer.
        /// </summary>
        private List<Element> CollectNailingFreeZoneElementsForSheathingLayer(CncFrame layeredHost, int currentLayerIndex, int mainLayerIndex)
        {
            var result = new List<Element>();
            try
            {
                if (!CollectionUtils.IsNullOrEmptyIList(layeredHost.Layers[currentLayerIndex].LayerTotalFrames))
                {
                    var total = _totalFrameMembersExtractionFunc(layeredHost.HostElement.Document, layeredHost.Layers[currentLayerIndex].LayerTotalFrames, _materialType);
                    if (!CollectionUtils.IsNullOrEmptyIList(total))
                    {
                        result.AddRange(total);
                        // Keeps only the nailing-free zone members of the layer's own total
                        // frames.
                        result.RemoveAll(e => !e.IsNailingFreeZoneMember());
                    }
                }
                // At the first or last index the walk away from the main layer would find no
                // layers, so this guard only skips loops that would be empty.
                if (currentLayerIndex > 0 && currentLayerIndex < layeredHost.Layers.Count - 1)
                {
                    // Layers before the main index walk towards index 0 and layers after it walk
                    // towards the end, so the walk always moves away from the main layer.
                    if (currentLayerIndex < mainLayerIndex)
                    {
                        for (int i = currentLayerIndex - 1; i >= 0; i--)
                        {
                            if (layeredHost.Layers[i].IsSheatingByConfig())
                            {
                                // The walk stops at the next sheathing layer, which collects its
                                // own list.
                                break;
                            }
                            var innerElements = CollectNailingFreeZoneElements(layeredHost, layeredHost.Layers[i]);
                            if (!CollectionUtils.IsNullOrEmptyIList(innerElements))
                            {
                                result.AddRange(innerElements);
                            }
                        }
                    }
                    else
                    {
                        for (int i = currentLayerIndex + 1; i < layeredHost.Layers.Count; i++)
                        {
                            if (layeredHost.Layers[i].IsSheatingByConfig())
                            {
                                break;
                            }
                            var innerElements = CollectNailingFreeZoneElements(layeredHost, layeredHost.Layers[i]);
                            if (!CollectionUtils.IsNullOrEmptyIList(innerElements))
                            {
                                result.AddRange(innerElements);
                            }
                        }
                    }
                }
            }
            catch (Exception) 
            {
            }
            // After an exception, the elements gathered up to that point are returned.
            return result;
        }

        /// <summary>
        /// Returns an empty list when the layer has no total frames, when extraction yields
        /// nothing, or when extraction throws.
        /// </summary>
        private List<Element> CollectNailingFreeZoneElements(CncFrame layeredHost, FrameLayerM layer)
        {
            var result= new List<Element>();
            try
            {
                if (!CollectionUtils.IsNullOrEmptyIList(layer.LayerTotalFrames))
                {
                    var total = _totalFrameMembersExtractionFunc(layeredHost.HostElement.Document, layer.LayerTotalFrames, _materialType);
                    if (!CollectionUtils.IsNullOrEmptyIList(total))
                    {
                        result = total.FindAll(e => e.IsNailingFreeZoneMember());
                    }
                }
            }
            catch(Exception) 
            {
            }
            return result;
        }
    }
}
