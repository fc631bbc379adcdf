using System.Collections.Generic;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;

namespace ElveVio.CncWood.Service.CncDataFormat
{
    // A parsed frame with its layers analysed into members.
    public class LayeredHostM
    {
        public IParsedHost FramedHost { get; set; }
        public List<LayerM> Layers { get; set; } = new List<LayerM>();
        public bool Rotated90Clockwise { get; set; }
    }
}
