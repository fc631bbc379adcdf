/*
 * Orders a list of frame layers; the document container is a settable property, not a method
 * argument.
 */
using System.Collections.Generic;
using ElveVio.CncWood.Service.Frame.LayeredFrame;
using ElveVio.ElementExtentions;

namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis
{
    public interface ILayerSorter
    {
        DocumentContainer DocH { get; set; }
        List<FrameLayerM> SortLayers(List<FrameLayerM> layers);
    }
}
