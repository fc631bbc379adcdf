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
    /// Pli:Plus:Plus. rastući a Min: Minus:Minus opadajući
    /// Main layer je 0.
    /// Eksterni je od 1 do n
    /// Interni od 1 do -n
    /// </summary>
    public class LayerSorterPliPla : ILayerSorter
    {
        public ElementExtentions.DocumentContainer DocH { get; set; }
        public bool NumberByHost { get; set; } = true;
        public List<FrameLayerM> SortLayers(List<FrameLayerM> layers)
        {
            //dohvatim glavni layer 
            var indexMainLayer = layers.FindIndex(x => x.IsMain && !CollectionUtils.IsNullOrEmptyIList(x.LayerMainElements));

            int externalLayerCounter = 1;
            int internalLayerCounter = -1;
            // Visits layers nearest the main one first, so each counter grows outward. With the
            // main at 2 of 5, the order is 2,1,3,0,4. If no main layer has elements, the index is
            // -1 and the order is just 0..n-1.
            foreach (int i in Enumerable.Range(0, layers.Count).OrderBy(x => Math.Abs(x - indexMainLayer)))
            {
                // Only the main layer that was found gets 0. Any other IsMain layer is numbered
                // like the rest.
                if (layers[i].IsMain && i == indexMainLayer && !CollectionUtils.IsNullOrEmptyIList(layers[i].LayerMainElements))
                {
                    layers[i].LayerIndex = 0;
                }
                else
                {
                    layers[i].LayerIndex = layers[i].CompoundLayerStructureInfo.IsExteriorFromCore
                        ? externalLayerCounter : internalLayerCounter;

                    if (layers[i].CompoundLayerStructureInfo.IsExteriorFromCore)
                    {
                        externalLayerCounter++;
                    }
                    else
                    {
                        internalLayerCounter--;
                    }
                }
            }

            //ovo je ispravka jer u principu calculation je pokazao da prvi sloj na hostu nema vanjske ploče. 
            //npr. sloj prema van je zidovi od hosta velikog 18cm ali je spakiran u imaginarni materijal boje kao
            //sloj 1. To se ispravlja tako da se rasporedi indexi sljedećim pravilom:
            // nađem indexe na kojem se layer nalazi na hostu
            // svi layeri s indexima poslije host layera se numeriraju od 1 do n,
            // svi layeri koji se nalaze prije host layera numeriraju se od 1 do n
            if (!NumberByHost)
            {
                // With no main layer (-1), this loop renumbers every layer from index 0. Layers
                // with no elements keep their index from the first pass.
                if (indexMainLayer + 1 < layers.Count)
                {
                    externalLayerCounter = 1;
                    for (int i = indexMainLayer + 1; i < layers.Count; i++)
                    {
                        if (!CollectionUtils.IsNullOrEmptyIList(layers[i].LayerMainElements))
                        {
                            layers[i].LayerIndex = externalLayerCounter;
                            externalLayerCounter++;
                        }
                    }
                }

                // The layers below the main one also count up from 1, starting next to the main
                // layer.
                if (indexMainLayer - 1 >= 0)
                {
                    internalLayerCounter = 1;
                    for (int i = indexMainLayer - 1; i >= 0; i--)
                    {
                        if (!CollectionUtils.IsNullOrEmptyIList(layers[i].LayerMainElements))
                        {
                            layers[i].LayerIndex = internalLayerCounter;
                            internalLayerCounter++;
                        }
                    }
                }
            }

            // The counter here is one past the last index given. Processing goes on after the
            // warning.
            if (indexMainLayer > 10 || externalLayerCounter > 10)
            {
                ElveVio.Revit.Extentions.Utilities.MessageBoxUtilities
                    .ShowMessage1(Localization.GetString("messageLayersCountExitsBounds"), MessageBoxIcon.Warning, true, false);
            }

            // The same list is returned in its original order; only LayerIndex changes.
            return layers;
        }
    }
}
