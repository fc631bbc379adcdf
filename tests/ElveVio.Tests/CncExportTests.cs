/*
 * Tests the CNC export command and two steps of its pipeline against XML model fixtures opened
 * through ModelFiles. Command tests go through Export, which saves an ExportConfiguration pointing
 * at a fresh temp folder to the shared default path, runs ExportToCncCommand with console output
 * captured, and returns the folder so the tests can read the written files with LINQ to XML. Every
 * run overwrites that one configuration file, so the class joins the "ExportConfiguration.xml"
 * collection, and xUnit runs it one at a time with the other classes there. The layer sorter and
 * the private member-filtering method are called directly on frames built in the test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ElveVio.CncWood;
using ElveVio.CncWood.BuisnessLogic.Export;
using ElveVio.CncWood.BuisnessLogic.Providers;
using ElveVio.CncWood.Commands;
using ElveVio.CncWood.ExporterConfiguration;
using ElveVio.CncWood.Service.Frame.CncFrameAnalysis;
using ElveVio.CncWood.Service.Frame.CncFrameDataProvider.Implementations;
using ElveVio.CncWood.Service.Frame.LayeredFrame;
using ElveVio.Common.Filtering.Model;
using ElveVio.CompoundStructureExtensions.Classes;
using ElveVio.ElementExtentions;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using Xunit;

namespace ElveVio.Tests
{
    // frame_wall.xml (mm): wall W1 (10) framed by plates BP 101 (3000, right end mitred 45 deg), TP 102 (3000) and studs 103, 105
    // (S, 2410) and 104 (SD, 2410, drilled d20 through its 145 depth, 1000 above the floor); frame_none.xml: the wall without frame;
    // two_walls_one_mark.xml: walls 10 (3000) and 11 (2400), both marked W1, each framed by BP, TP and one stud S (2410).
    // Tests that run the command share ExportConfiguration.xml beside ElveVio.dll.
    [Collection("ExportConfiguration.xml")]
    public class CncExportTests
    {
        /// <summary>
        /// Each call gets its own folder, named with a GUID in "N" form, so files from earlier runs
        /// never reach a test's assertions; the result and the printed text come back as out values
        /// and the folder as the return value.
        /// </summary>
        static string Export(string model, out Result result, out string printed, bool jointToOneFile = false)
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "elvevio-cnc-" + Guid.NewGuid().ToString("N"))).FullName;
            // The configuration must be on disk before Execute, because the command reads it from
            // DefaultPath; only the output folder and the joining flag differ from the defaults.
            new ExportConfiguration { OutputFolder = folder, AssemblyStationConfig = { JointToOneFile = jointToOneFile } }.Save(ExportConfiguration.DefaultPath); // machine: Hundegger
            // The original writer is kept so the finally block can put it back even if Execute
            // throws; without that, later tests would keep printing into this buffer.
            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                string message = "";
                result = new ExportToCncCommand().Execute(new ExternalCommandData { Application = ModelFiles.Open(model) }, ref message, new ElementSet());
            }
            finally { Console.SetOut(console); }
            // Read after the writer is restored, so it holds only what the command printed.
            printed = output.ToString();
            return folder;
        }

        [Fact]
        public void ExportCommand_WritesTheFramesMembersToHundeggerSc1()
        {
            var folder = Export("frame_wall.xml", out var result, out _);

            Assert.Equal(Result.Succeeded, result);
            // ToDictionary throws on a repeated Name, so this line alone checks that each part
            // appears only once in W1.xml.
            var parts = XDocument.Load(Path.Combine(folder, "W1.xml")).Descendants("Part").ToDictionary(p => (string)p.Attribute("Name"));
            string A(XElement x, string name) => (string)x.Attribute(name);
            // Each operation becomes the first letter of its element name plus LengthMeas, with
            // "/Angle" added for saw cuts; TextOutput is skipped. A SawCut at 72.5 with angle 45
            // reads "S72.5/45", and a Drilling at 1455 reads "D1455".
            string Ops(string part) => string.Join(" ", parts[part].Element("Operations").Elements().Where(o => o.Name != "TextOutput")
                .Select(o => o.Name.LocalName[0] + A(o, "LengthMeas") + (o.Name == "SawCut" ? "/" + A(o, "Angle") : "")));
            // Stud 105 has no part of its own: studs 103 and 105 share one part.
            Assert.Equal("BP TP S SD", string.Join(" ", parts.Keys));
            // Width and Height are joined with "x", and the Unit attribute carries the wall mark
            // W1 on every part.
            Assert.All(parts.Values, p => Assert.Equal("145x45 W1", A(p, "Width") + "x" + A(p, "Height") + " " + A(p, "Unit")));
            Assert.Equal("3000 3000 2410 2410", string.Join(" ", parts.Values.Select(p => A(p, "Length"))));
            // the saw first squares the raw end, then makes the mitre; the last cut gives the length
            Assert.Equal("S0/90 S72.5/45 S3000/90", Ops("BP"));
            Assert.Equal("S0/90 S3000/90", Ops("TP"));
            Assert.Equal("S0/90 S2410/90", Ops("S"));
            // The two identical studs give part S a required quantity of 2, while drilled stud 104
            // stays its own part SD with 1.
            Assert.Equal("2 1", A(parts["S"], "ReqQuantity") + " " + A(parts["SD"], "ReqQuantity"));
            Assert.Equal("S0/90 D1455 S2410/90", Ops("SD"));
            var drill = parts["SD"].Descendants("Drilling").Single();
            // The hole is 20 across and as deep as the member's full 145 width.
            Assert.Equal("20 145 22.5", A(drill, "DrillDiam") + " " + A(drill, "HoleDepth") + " " + A(drill, "CrossMeas1"));
        }

        [Fact]
        public void ExportCommand_ExportsOnlyTheMembersKeptByTheMarkingConfigurationsSavedFilterRow()
        {
            // a row chosen in the marking configuration's filtering view model, saved where the export reads it
            string markingFolder = MarkingConfigVM.GetPath(Path.GetDirectoryName(ExportConfiguration.DefaultPath));
            var marking = MarkingConfigVM.GetConfig();
            marking.FilteringVM = new FilteringBy3ViewModel<Element, Parameter, object>(
                FiltersProvider.CollectFrameElementAvailableFilters(new DocumentContainer(ModelFiles.Open("frame_wall.xml")), true));
            // Single fails the test unless exactly one available filter prints as "Framing
            // Member".
            marking.FilteringVM.Filter1.SelectedFilter = marking.FilteringVM.Filter1.AvailableFilters.Single(f => f.ToString() == "Framing Member");
            marking.FilteringVM.Filter1.Value = "stud";
            marking.Persist();
            try
            {
                var folder = Export("frame_wall.xml", out var result, out _);

                Assert.Equal(Result.Succeeded, result);
                // The row keeps only "stud" members, so the plates BP and TP are left out of
                // W1.xml.
                Assert.Equal("S SD", string.Join(" ", XDocument.Load(Path.Combine(folder, "W1.xml")).Descendants("Part").Select(p => (string)p.Attribute("Name"))));
            }
            finally { Directory.Delete(markingFolder, true); }
        }

        [Fact]
        public void ExportCommand_JointToOneFile_WithoutSeparatingParameter_WritesBothFramesPartsToOneFile()
        {
            var folder = Export("two_walls_one_mark.xml", out var result, out _, true);

            Assert.Equal(Result.Succeeded, result);
            // Assert.Single both checks that exactly one file was written and returns its path.
            var parts = XDocument.Load(Assert.Single(Directory.GetFiles(folder))).Descendants("Part");
            // Wall 10's parts come first, then wall 11's. The studs of the two walls share a name
            // and the length 2410, so they merge into one part required twice. The plates differ
            // in length (3000 against 2400) and stay apart.
            Assert.Equal("BP 3000 1, TP 3000 1, S 2410 2, BP 2400 1, TP 2400 1",
                string.Join(", ", parts.Select(p => p.Attribute("Name").Value + " " + p.Attribute("Length").Value + " " + p.Attribute("ReqQuantity").Value)));
        }

        [Fact]
        public void ExportCommand_ScheduleWithoutFrames_SaysSoAndWritesNothing()
        {
            var folder = Export("frame_none.xml", out var result, out var printed);

            Assert.Equal(Result.Cancelled, result);
            Assert.Contains("No frames for export.", printed);
            // GetFileSystemEntries counts both files and subfolders, so the command created
            // neither.
            Assert.Empty(Directory.GetFileSystemEntries(folder));
        }

        [Fact]
        public void LayerSorter_MainLayerIsZero_OthersCountFromTheCoreOutwards()
        {
            var wall = ModelFiles.OpenDocument("frame_wall.xml").GetElement(new ElementId(10));
            var frame = new CncFrame { HostElement = wall };
            // null gives the main frame layer, which holds the wall itself; true or false gives a
            // sheathing layer that passes that flag as the second argument of its
            // CompoundStructureLayerInfo.
            FrameLayerM Layer(bool? exterior) => exterior == null
                ? new FrameLayerM { ParentFrame = frame, LayerDesignation = LayerDesignationType.MainFrame, LayerElements = { wall } }
                : new FrameLayerM { ParentFrame = frame, LayerDesignation = LayerDesignationType.Sheathing, CompoundLayerStructureInfo = new CompoundStructureLayerInfo(null, exterior.Value, false, null) };

            var layers = new LayerSorterPliPla().SortLayers(new List<FrameLayerM> { Layer(false), Layer(false), Layer(null), Layer(true), Layer(true) });

            // The main layer is 0, the two false layers take negative indexes and the two true
            // layers positive ones, so with two layers on each side the result runs from -2 to 2.
            Assert.Equal(new[] { -2, -1, 0, 1, 2 }, layers.Select(x => x.LayerIndex));
        }

        [Fact]
        public void MemberFiltering_MovesRejectedMembersOut_AndDropsFramesLeftEmpty()
        {
            var ui = ModelFiles.Open("frame_wall.xml");
            // Each call builds a new frame from the wall, so members that one call moves out are
            // back for the next call.
            List<CncFrame> Filter(Func<Element, bool> keep)
            {
                var docH = new DocumentContainer(ui);
                var host = WallAndFrames.GetMainFrame(new FramingHost(docH.Doc.GetElement(new ElementId(10))));
                var frame = CncFrame.CreateCncFrameStructure(docH, host);
                frame.Layers[0].LayerElements = host.Frames[0].GetMembers(docH.Doc);
                frame.FrameAnalyzerConfig = new FrameAnalyzerConfiguration(new ExportConfiguration()) { FrameElementsFiltering = new ElementPredicateFilter(keep) };
                // The list is read back from args[0], which shows the result whether the method
                // changes the list in place or replaces it through a ref parameter.
                var args = new object[] { new List<CncFrame> { frame } };
                // The method is private and static, hence the reflection lookup with NonPublic and
                // Static; its bool result must be true.
                Assert.True((bool)typeof(FrameMembersFiltersProcessor).GetMethod("FilterOutMembersQuietly", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args));
                return (List<CncFrame>)args[0];
            }
            string Ids(IEnumerable<Element> es) => string.Join(" ", es.Select(e => e.Id.IntegerValue));

            var kept = Filter(e => e.LookupParameter("Framing Member").AsString() != "stud").Single().Layers[0];

            // Plates 101 and 102 pass the predicate; studs 103, 104 and 105 are moved to the
            // excluded list rather than dropped.
            Assert.Equal("101 102", Ids(kept.LayerElements));
            Assert.Equal("103 104 105", Ids(kept.ExcludedLayerElements));
            // A predicate that rejects every member leaves the frame empty, and the frame itself
            // is then removed from the list.
            Assert.Empty(Filter(e => false));
        }
    }
}
