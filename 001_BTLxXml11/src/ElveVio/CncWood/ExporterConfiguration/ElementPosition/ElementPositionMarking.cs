/*
 * Holds the element position marking control code, which starts at 12, raises change notification
 * and is serialized. The non-serialized flag shows it only for ArdisVarios, ArdisCombiPro and
 * Macss250.
 */
using ElveVio.ElementExtentions.StorageClasses.CNC.DataClasses;
using ElveVio.Revit.WPFStyles.Base;
using System.Xml.Serialization;

namespace ElveVio.CncWood.ExporterConfiguration.ElementPosition
{
	public class ElementPositionMarking : BindableBase
	{
		#region Private Fields
		private int _markingControlCode = 12;
		#endregion Private Fields

		#region Public Properties
		public int MarkingControlCode
		{
			get
			{
				return _markingControlCode;
			}
			set
			{
				SetProperty(ref _markingControlCode, value);
			}
		}
		[XmlIgnore]
		public bool ElementPositionMarkingContriolCodeVisible
		{
			get
			{
				return Core.SawType == CncType.ArdisVarios ||
						Core.SawType == CncType.ArdisCombiPro ||
						Core.SawType == CncType.Macss250;
			}
		}

		#endregion Public Properties
	}
}
