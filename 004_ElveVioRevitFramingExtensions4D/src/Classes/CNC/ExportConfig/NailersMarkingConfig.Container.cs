/*
 * Holds one marking item per nailer layer. InitNew builds the defaults: a vertical item and a
 * horizontal item, each enabled, and each passed 12 and 0 as its remaining constructor values.
 */
using System.Collections.Generic;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.View;

namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
	// Position marking of the vertical and horizontal nailer layers (items in NailersMarkingConfig.cs).
	public class NailersMarkingConfig : UiGroupCaption
	{
		public List<NailersMarkingConfigItem> ConfigItems { get; set; } = new List<NailersMarkingConfigItem>();

		public static NailersMarkingConfig InitNew()
		{
			var result = new NailersMarkingConfig();
			result.ConfigItems.Add(new NailersMarkingConfigItem(MarkingLayerType.VerticalNailers_Nr1, true, 12, 0));
			result.ConfigItems.Add(new NailersMarkingConfigItem(MarkingLayerType.HorizontalNailers_Nr2, true, 12, 0));
			return result;
		}
	}
}
