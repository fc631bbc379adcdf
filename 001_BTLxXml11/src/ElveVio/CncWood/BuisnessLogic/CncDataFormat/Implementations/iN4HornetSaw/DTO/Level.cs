/*
 * XML shape of a level: guid, description, number and its bundles as repeated Bundle elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.iN4HornetSaw.DTO
{
    public class Level
    {
        public string LevelGuid { get; set; }
        public string Description { get; set; }
        public int LevelNo { get; set; }
        [XmlElement("Bundle")]
        public List<Bundle> Bundles { get; set; }
    }
}
