/*
 * Builds a fresh description of which marking-configuration nodes, tabs, captions and controls the
 * marking selection view should show, worked out from the current Core.SawType plus the
 * ExportConfiguration.ManageConfigBySaw flag. GetMarkingConfigUiSettings sets the top-level flags
 * itself and fills a per-category dictionary with the three tab factories. The General Elements
 * factory shares the IsPrintElementPositionVisible predicate for four of its controls. No state is
 * cached, so each call reflects the saw type at that moment and must be repeated if the saw type
 * changes.
 */
using ElveVio.ElementExtentions.StorageClasses.CNC.DataClasses;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace ElveVio.CncWood.ExporterConfiguration.ElementMarking
{
    /// <summary>
    /// Interaction logic for ElementMarkingConfigSelectionView.xaml
    /// </summary>
    public partial class ElementMarkingConfigSelectionView
    {
        /// <summary>
        /// The view itself holds no marking logic. All visibility decisions come from the static
        /// members below and are consumed elsewhere.
        /// </summary>
        public ElementMarkingConfigSelectionView()
        {
            // Standard WPF step that builds the controls declared in the matching XAML. It must
            // run before any named element of the view is used.
            InitializeComponent();
        }

        /// <summary>
        /// Returns a new settings object on every call, read from Core.SawType at that moment. For
        /// example, with DProfiF the component/panel tab is captioned via "labelComponentName", the
        /// bundle tab is added and the common settings tab is not. With XdProfiF the caption comes
        /// from "labelPanelName", plate and stud tabs use "labelLabel", and the parameter naming
        /// rule is enabled.
        /// </summary>
        public static MarkingConfigUISettings GetMarkingConfigUiSettings()
        {
            // Plates and studs nodes are shown for every type except BtlX and Brep, while the CLT
            // panels node is shown only for those two. Exactly one of these groups appears for any
            // saw type. The common settings tab is hidden for Invention, DProfiF and XdProfiF.
            var markingConfigUiSettings = new MarkingConfigUISettings
            {
                ManageConfigBySaw = ExportConfiguration.ManageConfigBySaw,
                AddFrameNamingNode = Core.SawType == CncType.DProfiF || Core.SawType == CncType.XdProfiF,
                UseNamingRuleByParameterForMark = Core.SawType == CncType.XdProfiF,
                AddBundleNamingTab = Core.SawType == CncType.DProfiF,
                AddComponentPanelNamingTab = Core.SawType == CncType.DProfiF || Core.SawType == CncType.XdProfiF,
                ComponentPanelNamingTabCaption =
                    Core.SawType == CncType.DProfiF
                        ? Ac.Mui.Localization.GetString("labelComponentName", "Component Name")
                        : Ac.Mui.Localization.GetString("labelPanelName", "Panel Name"),
                AddCommonSettingsTab =
                    Core.SawType != CncType.Invention &&
                             Core.SawType != CncType.DProfiF &&
                             Core.SawType != CncType.XdProfiF,
                AddDetailsNode =
                    Core.SawType == CncType.HsbCode || Core.SawType == CncType.AHPaSh || Core.SawType == CncType.JorgeLD,

                AddPartFiltersTab = Core.SawType == CncType.LOS || Core.SawType == CncType.WHAS,
                AddPlatesMarkingNode = Core.SawType != CncType.BtlX && Core.SawType != CncType.Brep,
                PlatesMarkTabCaption =
                    Core.SawType == CncType.XdProfiF
                        ? Ac.Mui.Localization.GetString("labelLabel", "Label")
                        : Ac.Mui.Localization.GetString("labelMark", "Mark"),
                AddStudsMarkingNode = Core.SawType != CncType.BtlX && Core.SawType != CncType.Brep,
                StudsMarkTabCaption =
                    Core.SawType == CncType.XdProfiF
                        ? Ac.Mui.Localization.GetString("labelLabel", "Label")
                        : Ac.Mui.Localization.GetString("labelMark", "Mark"),
                AddCltPanelsMarkingNode = Core.SawType == CncType.BtlX || Core.SawType == CncType.Brep,
                AddModuleMarkingNode = Core.SawType == CncType.JorgeLD || Core.SawType == CncType.AHPaSh,
                TabsUiSettings = new Dictionary<MarkingUiCategory, MarkingTabUISettings>
                {
                    {
                        MarkingUiCategory.GeneralElements, CreateGeneralElementsTabsUi()
                    },
                    {
                        MarkingUiCategory.Details, CreateDetailsTabsUi()
                    },
                    {
                        MarkingUiCategory.Frame, CreateFrameTabsUi()
                    },
                },
                AddMaterialTab = Core.SawType == CncType.DProfiF || Core.SawType == CncType.XdProfiF,
                AddMemberTypeNameTab = Core.SawType == CncType.DProfiF || Core.SawType == CncType.XdProfiF,
                AddMemberTypeIdNameTab = Core.SawType == CncType.DProfiF || Core.SawType == CncType.XdProfiF,
                AddMaterialSpeciesNameTab = Core.SawType == CncType.XdProfiF,
            };
            return markingConfigUiSettings;
        }

        /// <summary>
        /// Frame tab settings do not depend on the saw type: each listed control is collapsed for
        /// every type. Any property not set here keeps whatever default MarkingTabUISettings gives
        /// it.
        /// </summary>
        private static MarkingTabUISettings CreateFrameTabsUi()
        {
            return new MarkingTabUISettings
            {
                PrintElementPositionGroupVisible = Visibility.Collapsed,
                PrintElementPositionMarkingVisible = Visibility.Collapsed,
                MarkingTextSettingsVisible = Visibility.Collapsed,
                MarkingTextSizeVisible = Visibility.Collapsed,
                MarkingTextPositionVisible = Visibility.Collapsed,
                PositionElementMarkingTextSettingsVisible = Visibility.Collapsed,
                PrintElementPositionSideLayoutMarkingVisible = Visibility.Collapsed,
            };
        }

        /// <summary>
        /// Details tab visibility per saw type. Marking text settings are collapsed only for
        /// DProfiF, unlike the General Elements tab, which also collapses them for XdProfiF. Text
        /// size and position show only for HsbCode. Position-element text settings show for HsbCode
        /// and AHPaSh, and detail position lines for AHPaSh and JorgeLD.
        /// </summary>
        private static MarkingTabUISettings CreateDetailsTabsUi()
        {
            return new MarkingTabUISettings
            {
                PrintElementPositionGroupVisible = Visibility.Collapsed,
                PrintElementPositionMarkingVisible = Visibility.Collapsed,
                MarkingTextSettingsVisible = Core.SawType == CncType.DProfiF ? Visibility.Collapsed : Visibility.Visible,
                MarkingTextSizeVisible = Core.SawType == CncType.HsbCode ? Visibility.Visible : Visibility.Collapsed,
                MarkingTextPositionVisible = Core.SawType == CncType.HsbCode ? Visibility.Visible : Visibility.Collapsed,
                PositionElementMarkingTextSettingsVisible = Core.SawType == CncType.HsbCode || Core.SawType == CncType.AHPaSh ? Visibility.Visible : Visibility.Collapsed,
                PrintElementPositionSideLayoutMarkingVisible = Visibility.Collapsed,
                PrintDetailPositionLinesVisible = Core.SawType == CncType.AHPaSh || Core.SawType == CncType.JorgeLD ? Visibility.Visible : Visibility.Collapsed,
            };
        }

        /// <summary>
        /// General Elements tab visibility per saw type. For AHPaSh, the BTL text yes/no, vertical
        /// and horizontal controls, the annotation tab, overlapping-mark moving and both
        /// side-layout projections are visible. Text size and side-layout printing stay collapsed
        /// because those need HsbCode. The enable switch for position marking is collapsed for
        /// every type.
        /// </summary>
        private static MarkingTabUISettings CreateGeneralElementsTabsUi()
        {
            // The four print-element-position controls below all use the same predicate, so they
            // always appear or disappear together. The height-of-text controls share the
            // XBComponent, JorgeLD and AHPaSh condition.
            return new MarkingTabUISettings
            {
                EnablePrintElementPositionMarkingVisible = Visibility.Collapsed,
                PrintElementPositionMarkingVisible = Core.SawType == CncType.XBComponent || Core.SawType == CncType.HsbCode || Core.SawType == CncType.AHPaSh || Core.SawType == CncType.JorgeLD ? Visibility.Visible : Visibility.Collapsed,
                MarkingTextSettingsVisible = Core.SawType == CncType.DProfiF || Core.SawType == CncType.XdProfiF ? Visibility.Collapsed : Visibility.Visible,
                MarkingTextSizeVisible = Core.SawType == CncType.HsbCode ? Visibility.Visible : Visibility.Collapsed,
                MarkingTextPositionVisible = Core.SawType == CncType.HsbCode ? Visibility.Visible : Visibility.Collapsed,
                PositionElementMarkingTextSettingsVisible = Core.SawType == CncType.XBComponent || Core.SawType == CncType.HsbCode || Core.SawType == CncType.AHPaSh ? Visibility.Visible : Visibility.Collapsed,
                PositionElementMarkingTextSizeVisible = Core.SawType == CncType.HsbCode ? Visibility.Visible : Visibility.Collapsed,
                PrintElementPositionSideLayoutMarkingVisible = Core.SawType == CncType.HsbCode ? Visibility.Visible : Visibility.Collapsed,
                MoveOverlappingPositionMarksVisible = Core.SawType == CncType.AHPaSh || Core.SawType == CncType.JorgeLD ? Visibility.Visible : Visibility.Collapsed,
                ProjectLeftElementPositionSideLayoutMarkingVisible = Core.SawType == CncType.AHPaSh || Core.SawType == CncType.JorgeLD ? Visibility.Visible : Visibility.Collapsed,
                ProjectRightElementPositionSideLayoutMarkingVisible = Core.SawType == CncType.AHPaSh || Core.SawType == CncType.JorgeLD ? Visibility.Visible : Visibility.Collapsed,
                PrintElementPositionGroupVisible = IsPrintElementPositionVisible() ? Visibility.Visible : Visibility.Collapsed,
                PrintElementPositionVisible = IsPrintElementPositionVisible() ? Visibility.Visible : Visibility.Collapsed,
                IncludeRotatedPrintElementPositionVisible = IsPrintElementPositionVisible() ? Visibility.Visible : Visibility.Collapsed,
                IncludeWithCutEndsPrintElementPositionVisible = IsPrintElementPositionVisible() ? Visibility.Visible : Visibility.Collapsed,
                ElementAnnotationTabVisible = Core.SawType == CncType.AHPaSh || Core.SawType == CncType.JorgeLD ? Visibility.Visible : Visibility.Collapsed,
                MarkingTextYesNoBtlVisible = Core.SawType == CncType.AHPaSh ? Visibility.Visible : Visibility.Collapsed,
                MarkingTextVerticalBtlVisible = Core.SawType == CncType.AHPaSh ? Visibility.Visible : Visibility.Collapsed,
                MarkingTextHorizontalBtlVisible = Core.SawType == CncType.AHPaSh ? Visibility.Visible : Visibility.Collapsed,
                ElementMarkingTextCrossMeasOffsetVisible = Core.SawType == CncType.JorgeLD || Core.SawType == CncType.AHPaSh ? Visibility.Visible : Visibility.Collapsed,
                ElementMarkingHeightOfTextVisible = Core.SawType == CncType.XBComponent ||
                                                    Core.SawType == CncType.JorgeLD || Core.SawType == CncType.AHPaSh ? Visibility.Visible : Visibility.Collapsed,
                PositionElementMarkingHeightOfTextVisible = Core.SawType == CncType.XBComponent ||
                                                    Core.SawType == CncType.JorgeLD || Core.SawType == CncType.AHPaSh ? Visibility.Visible : Visibility.Collapsed

            };
        }

        /// <summary>
        /// Shared condition for the print-element-position group in the General Elements tab.
        /// Adding a saw type here changes four controls at once.
        /// </summary>
        private static bool IsPrintElementPositionVisible()
        {
            // True for ten saw types. BtlX and Brep are among those not listed, so for them the
            // whole print-element-position group is collapsed.
            return Core.SawType == CncType.WHAS || Core.SawType == CncType.XyZ ||
                   Core.SawType == CncType.LOS || Core.SawType == CncType.HsbCode ||
                   Core.SawType == CncType.Invention ||
                   Core.SawType == CncType.AHPaSh || Core.SawType == CncType.JorgeLD ||
                   Core.SawType == CncType.DProfiF || Core.SawType == CncType.XdProfiF ||
                   Core.SawType == CncType.XBComponent;
        }

    }
}
