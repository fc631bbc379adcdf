using System.Collections.Generic;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.ElementExtentions;

namespace ElveVio.CncWood.Service.CncDataFormat
{
    /// <summary>A machine format: builds its jobs from the parsed hosts, then writes them.</summary>
    public interface ICncFormat
    {
        DocumentContainer DocH { get; set; }
        bool FormatDataForPersistance(List<IParsedHost> parsedFrames);
        bool PersistData();
    }
}
