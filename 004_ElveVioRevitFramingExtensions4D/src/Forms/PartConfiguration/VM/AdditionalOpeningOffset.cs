using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.View;

namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
	// Extra distance kept between a sheet joint and an opening's edge.
	public class AdditionalOpeningOffset : UiGroupCaption
	{
		public double Offset { get; set; }
	}
}
