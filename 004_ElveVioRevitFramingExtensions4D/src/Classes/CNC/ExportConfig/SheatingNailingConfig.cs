using System.Collections.Generic;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using ElveVio.Common.Filtering.Implementations.Filters;
using ElveVio.Common.Filtering.Interfaces;
using ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.View;

namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
	// CNC nailing of a sheathing layer: the nailing settings, which parts are nailed, which frame members are nailed into.
	public class SheatingNailingConfig : UiGroupCaption
	{
		public CncNailingConfiguration CncNailingSettings { get; set; }
		public bool DrawNailingLines { get; set; }

		// parts to nail; null = all
		[XmlIgnore]
		public IFilter<Element> NailingPartsFiltering { get; set; }

		// frame members to nail into, per sheathing layer number (1 = first); a missing layer = all members
		[XmlIgnore]
		public List<IFilter<Element>> NailersFilteringByLayer { get; set; } = new List<IFilter<Element>>();

		public CncNailingConfiguration GetAsCncNailingConfig()
		{
			return CncNailingSettings;
		}

		public IFilter<Element> GetNailersFilterForLayer(int layerNumber)
		{
			return layerNumber >= 1 && layerNumber <= NailersFilteringByLayer.Count && NailersFilteringByLayer[layerNumber - 1] != null
				? NailersFilteringByLayer[layerNumber - 1]
				: new EmptyFilter<Element>();
		}
	}
}
