/*
 * XML shape of a bundle: label, guid and its panels, written as repeated Panel elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.iN4HornetSaw.DTO
{
    public class Bundle
    {
        public string Label { get; set; }
        public string BundleGuid { get; set; }
        [XmlElement("Panel")]
        public List<Panel> Panels { get; set; }
    }
}
