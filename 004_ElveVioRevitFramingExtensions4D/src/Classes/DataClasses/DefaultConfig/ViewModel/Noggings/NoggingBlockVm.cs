using Autodesk.Revit.DB;
using ElveVio.CommonControls.Filtering.Implementations.Persistance;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.AdditionalElement;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using ElveVio.Revit.FramingExtensions4D.Forms.RP;
using Prism.Events;

namespace ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
	// A nogging block tab; blocks are told apart by their number after the caption.
	public class NoggingBlockVm : RuleParameterExtendedProviderBase
	{
		public int Index { get; set; }

		private NoggingBlock _block;
		private TypeOfNogging _typeOfNogging;
		private HorAdditionalElementVM _additionalElementVm;

		// parent, noggingInfo, rowVm, owner: passed as null by HorizontalAdditonalNoggingVmFactory (kept as object)
		public NoggingBlockVm(object parent, object noggingInfo, NoggingBlock block, bool extendEndsEnabled, StudType studType, ConfigurationType configurationType,
			bool setBlockingTypeInfo, TypesFilter typesFilter, Document doc, TypeOfNogging typeOfNogging, IEventAggregator eventAggregator, object rowVm,
			HorAdditionalElementVM additionalElementVm, object owner)
		{
			_block = block;
			StudsType = studType;
			_typeOfNogging = typeOfNogging;
			_additionalElementVm = additionalElementVm;
		}

		public string GetIndexString()
		{
			return Index > 0 ? " " + Index : "";
		}
	}
}
