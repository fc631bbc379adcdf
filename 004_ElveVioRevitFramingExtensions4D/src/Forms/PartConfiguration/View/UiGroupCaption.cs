using System.Xml.Serialization;
using ElveVio.Revit.WPFStyles.Base;

namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.View
{
	// Base of a settings group shown in a tab: caption and the image suffixes shown while the mouse is over it (set at run time, not saved).
	public class UiGroupCaption : BindableBase
	{
		private string _displayName, _displayImage, _displayImageSecondary;

		[XmlIgnore]
		public string DisplayName { get { return _displayName; } set { SetProperty(ref _displayName, value); } }

		[XmlIgnore]
		public string DisplayImage { get { return _displayImage; } set { SetProperty(ref _displayImage, value); } }

		[XmlIgnore]
		public string DisplayImageSecondary { get { return _displayImageSecondary; } set { SetProperty(ref _displayImageSecondary, value); } }
	}
}
