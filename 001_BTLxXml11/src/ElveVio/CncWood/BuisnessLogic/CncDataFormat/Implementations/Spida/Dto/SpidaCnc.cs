/*
 * Holds a parsed frame together with comma-separated header records, some of which carry {0}
 * placeholders for composite string formatting.
 */
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using System.Xml.Serialization;

namespace ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.Spida.Dto
{
    public class SpidaCnc
    {
        /// <summary>
        /// XmlSerializer skips this property, so only the string records are written.
        /// </summary>
        [XmlIgnore]
        public IParsedHost ParsedFrame { get; set; }

        ///========
        public string APP { get; set; } = "APP,{0}";

        public string DTE { get; set; } = "DTE,{0}";

        public string COM { get; set; } = "COM,Spida Saw Format file";

        public string VER { get; set; } = "VER,2.0";

        public string UNT { get; set; } = "UNT,MM";

        public string JOB { get; set; } = "JOB,{0}";

    }
}
