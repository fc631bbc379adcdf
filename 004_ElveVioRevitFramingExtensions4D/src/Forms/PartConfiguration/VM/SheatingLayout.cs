using System.Collections.Generic;
using System.Xml.Serialization;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.Model;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using ElveVio.Utilities;

namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
	// How the sheets (parts) of one layer are laid out: orientation, start, gap and the division profile between them.
	public class SheatingLayout : UiGroupCaption
	{
		public bool HorizontalSheets { get; set; }
		public HorizontalSheathingDirection PlacementDirection { get; set; }
		public double StartOffset { get; set; }
		public double Gap { get; set; }
		public SerializedType DivisionProfile { get; set; } = new SerializedType { TypeName = "-- None --", TypeUID = "-1" };

		// the division profiles of the document, for the choice (filled after reading)
		[XmlIgnore]
		public List<SerializedType> AvailableDivisionProfiles { get; set; } = new List<SerializedType>();
	}
}
