/*
 * Keeps layer order and indices untouched by returning the given list itself.
 */
using ElveVio.CncWood.Service.Frame.LayeredFrame;
using System.Collections.Generic;

namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis
{
    public class LayerSorterVoid : ILayerSorter
    {
        public ElementExtentions.DocumentContainer DocH{ get ; set ; }

        public List<FrameLayerM> SortLayers(List<FrameLayerM> layers)
        {
            return layers;
        }
    }
}
