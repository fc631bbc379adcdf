/*
 * Checks that the file name provider built by FileNameAndFolderCachedProvider for the TopsOneSix
 * machine names files from the frame's host mark and remembers the names it has already handed
 * out.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations;
using ElveVio.CncWood.ExporterConfiguration;
using ElveVio.CncWood.Service.CncDataFormat;
using ElveVio.CncWood.Service.Frame.LayeredFrame;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.ElementExtentions;
using ElveVio.ElementExtentions.StorageClasses.CNC.DataClasses;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig;
using Xunit;

namespace ElveVio.Tests
{
    public class FileNameProviderTests
    {
        // the iN4 Hornet saw's (EHX) files are named by the frame naming rule (default: the Mark); a repeated name gets "(1)", "(2)", ...
        [Fact]
        public void MiTekFileNames_RepeatedFrameName_GetsACounter()
        {
            var ui = ModelFiles.Open("frame_wall.xml");
            // One parsed host wraps wall 10, whose mark is W1.
            var frames = new List<IParsedHost> { new ParsedHost { Frame = new CncFrame { HostElement = ui.ActiveUIDocument.Document.GetElement(new ElementId(10)) } } };
            var config = new FrameAnalyzerConfiguration(new ExportConfiguration()) { MarkingConfig = new MarkingConfigVM() };
            var names = new FileNameAndFolderCachedProvider(new DocumentContainer(ui), ExportedHostType.Wall, ".ehx", CncType.TopsOneSix).Provide(config).FileNameProvider;

            // One provider names the same frame list three times. The first name has no counter
            // and the counter starts at 1, which shows the provider keeps its issued names between
            // calls.
            Assert.Equal(new[] { "W1.ehx", "W1(1).ehx", "W1(2).ehx" }, new[] { names.GenerateFileName(frames), names.GenerateFileName(frames), names.GenerateFileName(frames) });
        }
    }
}
