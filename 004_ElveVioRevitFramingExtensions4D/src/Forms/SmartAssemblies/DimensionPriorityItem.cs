using System.Xml.Serialization;
using ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using ElveVio.Revit.WPFStyles.Base;

namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
	// An entry of the dimension priority list; IsSelected is the entry chosen in the window.
	public class DimensionPriorityItem : BindableBase
	{
		private bool _isSelected;

		public DimensionableItemType Item { get; set; }

		[XmlIgnore]
		public bool IsSelected { get { return _isSelected; } set { SetProperty(ref _isSelected, value); } }

		public override string ToString()
		{
			return Item.ToString();
		}
	}
}
