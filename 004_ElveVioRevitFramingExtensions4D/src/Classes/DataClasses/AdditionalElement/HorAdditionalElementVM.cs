/*
 * Keeps the settings, type filter, formula switch, configuration kind and frame that a horizontal
 * additional element's settings view model works with.
 */
using ElveVio.CommonControls.Filtering.Implementations.Persistance;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using ElveVio.Revit.WPFStyles.Base;

namespace ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.AdditionalElement
{
    // View model of an additional horizontal element's settings.
    public class HorAdditionalElementVM : BindableBase
    {
        private AdditionalElementCreateData _settings;
        private TypesFilter _typesFilter;
        private bool _enableFormulas;
        private ConfigurationType _configurationType;
        private TotalFrame _frame;
        /// <summary>
        /// Public and left at its default, Create, until a caller sets it.
        /// </summary>
        public FormShowReason showReason;

        /// <summary>
        /// Arguments are stored as given, null included; settings and frame are shared references,
        /// so edits made through them are seen by every holder.
        /// </summary>
        public HorAdditionalElementVM(AdditionalElementCreateData settings, TypesFilter typesFilter, bool enableFormulas, ConfigurationType configurationType, TotalFrame frame)
        {
            _settings = settings;
            _typesFilter = typesFilter;
            _enableFormulas = enableFormulas;
            _configurationType = configurationType;
            _frame = frame;
        }
    }
}
