/*
 * Numbers the layers of a compound host outward from the main layer, which gets index 0. Layers on
 * each side are walked starting next to the main layer. Exterior and interior layers each take the
 * next value from their own counter, starting at StartingNrExterior and StartingNrInterior. The
 * list is changed in place and returned itself.
 */
using Ac.Mui;
using ElveVio.CncWood.Service.Frame.LayeredFrame;
using ElveVio.Revit.Extentions.Utilities;
using ElveVio.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis
{
    /// <summary>
    /// Sortira layer da imaju brojeve od unutram prema spolja. 
    /// Main layer je 0.
    /// Eksterni i interni se numeriraju rastuće od zadanog početnog broja.
    /// </summary>
    public class LayerSorterPliPlaWithStartingNumber : ILayerSorter
    {
        public ElementExtentions.DocumentContainer DocH { get; set; }
        public int StartingNrInterior { get; set; } = 1;
        public int StartingNrExterior { get; set; } = 1;

        public List<FrameLayerM> SortLayers(List<FrameLayerM> layers)
        {
            try
            {
                //dohvatim glavni layer 
                var indexMainLayer = layers.FindIndex(x => x.IsMain && !CollectionUtils.IsNullOrEmptyIList(x.LayerMainElements));


                int externalLayerCounter = this.StartingNrExterior;
                int internalLayerCounter = this.StartingNrInterior;

                // If no layer is main with main elements, FindIndex gives -1 and this indexing
                // throws; the catch then returns the list with no index changed.
                layers[indexMainLayer].LayerIndex = 0;

                if (indexMainLayer > 0)
                {
                    // Layers before the main one are walked backward, nearest first. Example with
                    // both start numbers at 1 and order [exterior A, interior B, main, interior C,
                    // exterior D]: B gets 1, A gets 1, C gets 2 and D gets 2.
                    for (int i = indexMainLayer - 1; i >= 0; i--)
                    {
                        layers[i].LayerIndex = layers[i].CompoundLayerStructureInfo.IsExteriorFromCore
                            ? externalLayerCounter : internalLayerCounter;

                        if (layers[i].CompoundLayerStructureInfo.IsExteriorFromCore)
                        {
                            externalLayerCounter++;
                        }
                        else
                        {
                            internalLayerCounter++;
                        }
                    }
                }

                if(indexMainLayer+1 <= layers.Count)
                {
                    for(int i = indexMainLayer + 1; i < layers.Count; i++)
                    {
                        layers[i].LayerIndex = layers[i].CompoundLayerStructureInfo.IsExteriorFromCore
                            ? externalLayerCounter : internalLayerCounter;

                        if (layers[i].CompoundLayerStructureInfo.IsExteriorFromCore)
                        {
                            externalLayerCounter++;
                        }
                        else
                        {
                            internalLayerCounter++;
                        }
                    }
                }


                // A warning is shown when more than ten layers precede the main layer or the
                // exterior counter ends above ten; the list is still returned.
                if (indexMainLayer > 10 || externalLayerCounter > 10)
                {
                    ElveVio.Revit.Extentions.Utilities.MessageBoxUtilities
                        .ShowMessage1(Localization.GetString("messageLayersCountExitsBounds"), MessageBoxIcon.Warning, true, false);
                }

                return layers;


            }
            catch (Exception)
            {

            }

            return layers;

        }
    }
}
