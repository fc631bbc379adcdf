/*
 * Describes one panel as it is written to the XML file: identity, dimensions, placement and its
 * boards as repeated Board elements. The parsed frame and the level travel with the object but are
 * not serialized.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;

namespace ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.iN4HornetSaw.DTO
{
    /// <summary>One frame (wall) in the EHX file; inches.</summary>
    public class Panel
    {
        /// <summary>
        /// Kept for the exporter's own use; XmlIgnore keeps it out of the file.
        /// </summary>
        [XmlIgnore]
        public IParsedHost ParsedFrame { get; set; }
        /// <summary>The frame's level; the file nests panels in levels, so not written here.</summary>
        [XmlIgnore]
        public Level Level { get; set; }
        public string PanelGuid { get; set; }
        public string Label { get; set; }
        public int WallSequence { get; set; }
        public int LayerPosition { get; set; }
        public double Height { get; set; }
        public double Thickness { get; set; }
        public double WallLength { get; set; }
        public double StudSpacing { get; set; }
        public double Start { get; set; }
        public double Stop { get; set; }
        public string LoadBearing { get; set; }
        public string Category { get; set; }
        public int BundleLayer { get; set; }
        public string OnScreenInstruction { get; set; }
        /// <summary>
        /// A string here, unlike the numeric BoardFeet of Board.
        /// </summary>
        public string BoardFeet { get; set; }
        [XmlElement("Board")]
        public List<Board> Boards { get; set; }
    }
}
