/*
 * XML shape of a job: its id and its levels as repeated Level elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.iN4HornetSaw.DTO
{
    public class Job
    {
        public string JobID { get; set; }
        [XmlElement("Level")]
        public List<Level> Levels { get; set; }
    }
}
