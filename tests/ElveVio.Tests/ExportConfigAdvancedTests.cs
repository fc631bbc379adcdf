/*
 * Tests two parts of the export settings. AdvancedConfigVM must save and load its XML file without
 * losing values. ExportConfigurationVM must make both machine-dependent sub-configurations
 * announce a full change when the machine changes. Each test works in its own temp folder and
 * deletes it at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ElveVio.CncWood;
using ElveVio.CncWood.ExporterConfiguration;
using ElveVio.ElementExtentions;
using ElveVio.ElementExtentions.StorageClasses.CNC.DataClasses;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using Xunit;

namespace ElveVio.Tests
{
    public class ExportConfigAdvancedTests
    {
        [Fact]
        public void AdvancedConfig_RoundTripsEachCncSettingThroughItsXmlFile()
        {
            // The folder is not created here; Load creates it when it writes the default file.
            string dir = Path.Combine(Path.GetTempPath(), "settings8_" + Guid.NewGuid().ToString("N"));
            string path = Path.Combine(dir, AdvancedConfigVM.FileName);
            try
            {
                var saved = AdvancedConfigVM.Load(path);
                Assert.True(File.Exists(path)); // a missing file gives the defaults, saved
                // The value is set through Left and read back below through Right, which shows
                // that both sides resolve to one stored item.
                saved.SheetingTrimmingSettings.CombineCurvesForSide(TrimCategoryEnum.Left).ControlCode = 333;
                // In the same way, VerticalPanelTopEnd_Nr4 is read back below through
                // SidingMainLayerTopCut.
                saved.SidingTrimmingSettings.GetConfig(SidingTrimmingType.VerticalPanelTopEnd_Nr4).CommandCode = TrimmingOperationType.PAF;
                saved.SidingTrimmingSettings.MergeCloseLoopBlockedAreas = true;
                saved.MembraneNailingSettings.ConfigItems[1].Perform = true;
                saved.NailersMarkingSettings.ConfigItems[0].MarkingSide = NailerMarkingSide.Left;
                saved.ElementIdNameSettings.ConfigItems[0].NameType = ElementIdNameType.Mark;
                saved.Save(path);

                var read = AdvancedConfigVM.Load(path);
                // Saving and loading neither adds nor drops sheeting items.
                Assert.Equal(saved.SheetingTrimmingSettings.ConfigItems.Count, read.SheetingTrimmingSettings.ConfigItems.Count);
                Assert.Equal(333, read.SheetingTrimmingSettings.CombineCurvesForSide(TrimCategoryEnum.Right).ControlCode);
                Assert.NotNull(read.SheetingTrimmingSettings.CombineCurvesForSide(TrimCategoryEnum.InnerSideLoop));
                Assert.Equal(6, read.SidingTrimmingSettings.ConfigItems.Count);
                Assert.Equal(TrimmingOperationType.PAF, read.SidingTrimmingSettings.GetConfig(SidingTrimmingType.SidingMainLayerTopCut).CommandCode);
                Assert.True(read.SidingTrimmingSettings.MergeCloseLoopBlockedAreas);
                // Only item 1 was switched on above, yet both items read back as on.
                Assert.Equal(new[] { true, true }, read.MembraneNailingSettings.ConfigItems.ConvertAll(i => i.Perform));
                Assert.Equal(NailerMarkingSide.Left, read.NailersMarkingSettings.ConfigItems[0].MarkingSide);
                Assert.Equal(saved.NailersMarkingSettings.ConfigItems.Count, read.NailersMarkingSettings.ConfigItems.Count);
                // Item 0 of the naming settings is the one GetIdNameType returns for the main
                // frame layer.
                Assert.Equal(ElementIdNameType.Mark, read.ElementIdNameSettings.GetIdNameType(HostNamingLayerType.LayerMainFrame));
                Assert.Equal(7, read.ElementIdNameSettings.ConfigItems.Count);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void MachineChange_RaisesTheChangeOfTheMachineDependentFlags()
        {
            string dir = Path.Combine(Path.GetTempPath(), "settings17_" + Guid.NewGuid().ToString("N"));
            var config = new ExportConfiguration { FilePath = Path.Combine(dir, ExportConfiguration.FileName) };
            // The view model gets a document container with no document.
            var vm = new ExportConfigurationVM(new DocumentContainer(null), config);
            var raised = new List<object>(); // null: all properties, the *Visible flags among them
            // Only notifications with a null property name are recorded, together with their
            // sender, so the list shows which objects announced a full change and in what order.
            config.AssemblyStationConfig.PropertyChanged += (s, e) => { if (e.PropertyName == null) raised.Add(s); };
            config.ElementPositionMarking.PropertyChanged += (s, e) => { if (e.PropertyName == null) raised.Add(s); };
            try
            {
                vm.Machine = CncType.ArdisVarios;
                // The assembly station settings announce first, then the position marking
                // settings.
                Assert.Equal(new object[] { config.AssemblyStationConfig, config.ElementPositionMarking }, raised);
                Assert.True(config.AssemblyStationConfig.ConnectTopBottomPlatesVisible && config.ElementPositionMarking.ElementPositionMarkingContriolCodeVisible);
            }
            finally
            {
                // Core.SawType is static; it is set back to Hundegger so later tests don't run
                // with the machine chosen above.
                Core.SawType = CncType.Hundegger;
                Directory.Delete(dir, true);
            }
        }
    }
}
