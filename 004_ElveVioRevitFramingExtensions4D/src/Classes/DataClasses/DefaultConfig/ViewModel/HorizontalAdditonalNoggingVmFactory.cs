/*
 * Builds the view model for a nogging block of an additional horizontal element. It first creates
 * a HorAdditionalElementVM from the settings, filter and frame (including its formula flag and
 * configuration type), tagged with the form's show reason, then wraps it together with the
 * settings' nogging block in a NoggingBlockVm.
 */
using ElveVio.CommonControls.Filtering.Implementations.Persistance;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using ElveVio.Revit.FramingExtensions4D.Classes.Mark;
using Autodesk.Revit.DB;
using Prism.Events;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.AdditionalElement;

namespace ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
  public static class HorizontalAdditonalNoggingVmFactory
  {
    public static NoggingBlockVm CreateStandard(AdditionalElementCreateData settings, TotalFrame frame, TypesFilter typesFilter, bool extendEndsEnabled, Document doc, FormShowReason formShowReason, IEventAggregator eventAggregator)
    {
      // Always false in this factory; it is handed to NoggingBlockVm unchanged.
      var setBlockingTypeInfo = false;
      var uc = new HorAdditionalElementVM(settings, typesFilter, frame.CommonWallFrameInfo.ToolsSettings.EnableFormulasForWoodElements, frame.GetConfigurationType(), frame)
      {
        showReason = formShowReason
      };
      var noggingBlock = settings.NoggingSettings.Block;
      // The block is typed as StudType.NoggingVertical with TypeOfNogging.AdditionalElement, and
      // the HorAdditionalElementVM built above is passed in with the other arguments.
      var noggingBlockVm = new NoggingBlockVm(null, null, noggingBlock, extendEndsEnabled, StudType.NoggingVertical, frame.GetConfigurationType(), setBlockingTypeInfo, typesFilter, doc, TypeOfNogging.AdditionalElement, eventAggregator, null, uc, null);
      return noggingBlockVm;
    }
  }
}
