/*
 * Tests the marking configuration selection screen and its storage. On an empty folder the screen
 * writes a default configuration, and a new screen lists every configuration saved in the folder.
 * The one set as current stays current for later screens and is what MarkingConfigVM.GetConfig
 * returns.
 */
using System;
using System.IO;
using System.Linq;
using ElveVio.CncWood.ExporterConfiguration;
using ElveVio.CncWood.ExporterConfiguration.ElementMarking;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig;
using Xunit;

namespace ElveVio.Tests
{
    public class MarkingConfigRepositoryTests
    {
        [Fact]
        public void SelectionScreen_CreatesTheDefaultInAnEmptyFolder_ListsTheSavedOnes_AndSavesTheChosenAsDefault()
        {
            string dir = Path.Combine(Path.GetTempPath(), "settings8_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // The export configuration is loaded from a path in the new folder, which holds no
                // file yet.
                var export = ExportConfiguration.Load(Path.Combine(dir, ExportConfiguration.FileName));
                string folder = MarkingConfigVM.GetPath(dir);

                var screen = new ElementMarkingConfigSelectionViewModel(null, export);
                Assert.Equal(new[] { "Default Configuration" }, screen.AvailableConfigurations.Select(c => c.ConfigurationName));
                Assert.True(File.Exists(Path.Combine(folder, "Default Configuration.xml")));

                var second = new MarkingConfigVM();
                // A flag changed from its default tells the two configurations apart when they are
                // read back.
                second.PlatesMarkingRules.CommonNamingRule.MarkPositionMembers = true;
                second.Persist("Second", folder);
                // A new screen reads the folder again and finds the saved "Second".
                screen = new ElementMarkingConfigSelectionViewModel(null, export);
                // The names are sorted before the comparison, so the listing order is not part of
                // the check.
                Assert.Equal(new[] { "Default Configuration", "Second" }, screen.AvailableConfigurations.Select(c => c.ConfigurationName).OrderBy(n => n));
                screen.CurrentConfig = screen.AvailableConfigurations.Single(c => c.ConfigurationName == "Second");

                // A fresh screen shows that the choice was kept.
                Assert.Equal("Second", new ElementMarkingConfigSelectionViewModel(null, export).CurrentConfig.ConfigurationName);
                // what the export reads: the default configuration of the export configuration's folder
                MarkingConfigVM.GetPath(export.GetDirectoryByConfigName());
                var read = MarkingConfigVM.GetConfig();
                // The same GUID and the changed flag show that GetConfig returns the configuration
                // saved as "Second".
                Assert.Equal(second.GUID, read.GUID);
                Assert.True(read.PlatesMarkingRules.CommonNamingRule.MarkPositionMembers);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
