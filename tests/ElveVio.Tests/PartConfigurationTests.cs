/*
 * Tests of the part and sheathing configuration view models: the tree built from the shipped
 * "Default Configuration", the instance logic of the single-part repository, and the
 * smart-assemblies tree. Node visibility depends on GLOBAL_STATE.FRAME_HOST_TYPE, so the first
 * test sets it and restores Wall in finally. The second test writes a configuration file under a
 * fresh GUID name and deletes it whatever the outcome.
 */
using System;
using System.IO;
using System.Linq;
using ElveVio.CommonControls.UI.TreeConfiguration.Classes;
using ElveVio.Revit.FramingExtensions4D;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using ElveVio.Revit.FramingExtensions4D.Forms;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.PartConfiguration;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.SheetingDimensions;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared;
using ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies;
using ElveVio.Utilities.XmlExtentions;
using Xunit;

namespace ElveVio.Tests
{
    public class PartConfigurationTests
    {
        [Theory]
        [InlineData(FrameHostType.Wall, true)]
        [InlineData(FrameHostType.Floor, false)]
        public void PartTree_ShowsTheShippedConfigurationsSettings_CornersOnlyOnWalls(FrameHostType host, bool cornersVisible)
        {
            // Set before the repository and tree are built, because the corner and T-connection
            // nodes show only for walls.
            GLOBAL_STATE.FRAME_HOST_TYPE = host;
            try
            {
                // Single throws unless exactly one shipped configuration has this name.
                var config = new PartOrSheathingConfigurationVmRepository<PartConfigurationVM>().Configurations.Single(x => x.Item.ConfigurationName == "Default Configuration").Item;
                var tree = new PartOrSheathingConfigurationTreeWindowVM<PartConfigurationVM>(config).TreeNodes;

                // The LOutterCornerInner tag appears twice: tree[5] holds both L corners as tabs,
                // while tree[6] holds VConnectionSettings.
                Assert.Equal(new[] { "SheatingDimensions", "SheathingLayout", "DivisionProfile", "SheathingMark", "Opening", "LOutterCornerInner", "LOutterCornerInner", "FConnection", "TConnection", "SheathingCncNailing" },
                    tree.Select(n => n.TAG));
                // The SheathingCncNailing node is hidden for both host kinds, and FConnection is
                // shown for both.
                Assert.Equal(new[] { true, true, true, true, true, cornersVisible, cornersVisible, true, cornersVisible, false }, tree.Select(n => n.IsVisible));
                Assert.Equal(4.0, ((SheatingDimensions)tree[0].Data).Vertical.Width);
                Assert.Same(config.SheatingLayoutSettings, tree[1].Data);
                // Assert.Same shows the tree shares the configuration's objects, so edits made
                // through a tab go straight into the configuration.
                Assert.Same(config.SplitSettings, tree[1].TabsProvider.OfType<SplitSettingsTabProvider>().Single().Data);
                Assert.NotNull(config.SplitSettings.SplitS);
                Assert.Equal("-- None --", config.SheatingLayoutSettings.DivisionProfile.TypeName);
                Assert.Equal(new object[] { config.LConnectionSettings.InnerCorner, config.LConnectionSettings.OuterCorner }, tree[5].TabsProvider.Cast<TreeViewTabProviderBase>().Select(t => t.Data));
                Assert.Same(config.VConnectionSettings, tree[6].Data);
                Assert.Equal("2", config.LConnectionSettings.InnerCorner.DisplayImage);
            }
            finally
            {
                // Restores the default even when an assert fails, so later tests, which run one at
                // a time, don't inherit Floor.
                GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Wall;
            }
        }

        [Fact]
        public void EditingOnePartsConfiguration_MakesItAnInstance_ThenSavesTheEditIntoTheOriginal()
        {
            // A GUID in the name keeps its file path from meeting any existing configuration.
            var original = new PartConfigurationVM { ConfigurationName = "Test " + Guid.NewGuid() };
            // The repository gets a copy, so its single item is a separate object from original.
            var repository = new ModifySingePartOrSheathingConfigurationVmRepository<PartConfigurationVM>(new PartOrSheathingConfiguration { PanelingConfiguration = original.Copy() });
            var instance = repository.Configurations.Single().Item;
            try
            {
                // With the second argument true the save reports false; only the plain call
                // succeeds and gives the instance the original's GUID plus "Instance".
                Assert.False(repository.SaveConfigurationWithInstanceLogic(instance, true));
                Assert.True(repository.SaveConfigurationWithInstanceLogic(instance));
                Assert.Equal(original.GUID + "Instance", instance.GUID);
                // Saving the instance alone writes no file under the original's path.
                Assert.False(File.Exists(original.GetFilePath()));

                // Once the original is in the repository, saving the instance writes its edits
                // into the original's file, keeping the original's GUID and name.
                repository.InsertToConfigurationsPartOrSheathing(original);
                instance.SheatingDimensionSettings.Vertical.Width = 1.25;
                instance.LConnectionSettings.OuterCorner.SplitAtStudPossition = 3;
                Assert.True(repository.SaveConfigurationWithInstanceLogic(instance));

                // Reading the file back shows the edits reached the disk, not just memory.
                var read = original.GetFilePath().DeserializeXmlFile<PartConfigurationVM>();
                Assert.Equal(new object[] { original.GUID, original.ConfigurationName, 1.25, 3 },
                    new object[] { read.GUID, read.ConfigurationName, read.SheatingDimensionSettings.Vertical.Width, read.LConnectionSettings.OuterCorner.SplitAtStudPossition });
            }
            finally
            {
                // File.Delete does not throw when the file is absent, so this cleanup holds even
                // if no save happened.
                File.Delete(original.GetFilePath());
            }
        }

        [Fact]
        public void SmartAssembliesTree_FromTheShippedSettings_PicturesFollowTheSettings()
        {
            var settings = SmartAssembliesSettingsVM.Load();
            var tree = new SmartAssembliesTreeWindowVM(settings).TreeNodes;
            var commonDimensioning = (TreeViewTabProviderBase)tree[0].TabsProvider[0];
            var meSplit = (TreeViewTabProviderBase)tree[0].TabsProvider[5];

            // Tab counts per node. Tree[0] has six tabs, of which 0 and 5 are taken below.
            Assert.Equal(new[] { 6, 3, 3, 1, 5, 1, 1 }, tree.Select(n => n.TabsProvider.Count));
            Assert.EndsWith("CommonDimensioningFS.png", commonDimensioning.TabInnerImage);
            Assert.Same(settings.MainElementSplitOnEquality, meSplit.Data);

            // TabInnerImage follows IsEnabled at once: the same provider now reports the "On"
            // picture.
            settings.MainElementSplitOnEquality.IsEnabled = true;
            Assert.EndsWith("SplitOnEqualityOn.png", meSplit.TabInnerImage);
        }
    }
}
