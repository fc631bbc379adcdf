/*
 * Tests the Weinmann WUP export. The two command tests save an ExportConfiguration at its default
 * path, pointing output to a new temp folder, then run ExportToCncCommand and read the .wup files
 * it writes. The third test builds two Wup frames by hand and checks that SidingLayerTrimmer
 * merges their top saw lines into the first frame.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ElveVio.CncWood;
using ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.WupMachine;
using ElveVio.CncWood.Commands;
using ElveVio.CncWood.ExporterConfiguration;
using ElveVio.CncWood.Service.CncDataFormat;
using ElveVio.ElementExtentions;
using ElveVio.ElementExtentions.StorageClasses.CNC.DataClasses;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using Xunit;

namespace ElveVio.Tests
{
    // wall_sheathing.xml (mm): wall W1 (10) 2400 x 2500, layers siding 22 / OSB 15 / frame 145 (exterior first); frame: plates 101, 102,
    // studs 103-107 (centres 22.5, 600, 1200, 1800, 2377.5); vertical siding boards 401-408 (295 wide, 5 apart); OSB sheets 301 (x 0-1200),
    // 302 (1200-2400) and 303 (2400-2700, over no frame member). Default nailing: every 150, 12 from vertical sheet edges, ends 10 in.
    [Collection("ExportConfiguration.xml")]
    public class WupExportTests
    {
        [Fact]
        public void ExportCommand_Weinmann_WritesFrameSidingAndSheathingWithTrimmingAndNailingLines()
        {
            // A new folder per run keeps files from earlier runs from meeting the asserts.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "elvevio-wup-" + Guid.NewGuid().ToString("N"))).FullName;
            // Saving to DefaultPath replaces the configuration the command reads.
            new ExportConfiguration { Machine = CncType.WeinmannLK873, OutputFolder = folder }.Save(ExportConfiguration.DefaultPath);
            string message = "";
            Assert.Equal(Result.Succeeded, new ExportToCncCommand().Execute(new ExternalCommandData { Application = ModelFiles.Open("wall_sheathing.xml") }, ref message, new ElementSet()));

            var lines = File.ReadAllLines(Path.Combine(folder, "W1.wup")).ToList();
            // Frame length 2400, height 2500, frame thickness 145, mark W1.
            Assert.Equal("ELM 2400,2500,145,\"W1\",0", lines[0]);
            Assert.Equal(new[] { "LAYER 0,\"Main Frame\"", "LAYER 1,\"Vertical Sidings\"", "LAYER 2,\"Sheathing\"" }, lines.Where(l => l.StartsWith("LAYER")));
            // 7 frame members (2 plates and 5 studs) plus 8 siding boards.
            Assert.Equal(7 + 8, lines.Count(l => l.StartsWith("ST ")));
            // Stud at centre 600 and 45 wide: x 577.5–622.5, y 45–2455 between the plates, z
            // 0–145.
            Assert.Contains("ST VerticalStud,577.5,45,0,622.5,2455,145,\"ST4\"", lines);
            // Fields 1–6 give the sheet's box. z 145–160 is the 15 of OSB on the frame, and sheet
            // 303 runs past the wall to 2700.
            Assert.Equal(new[] { "0,0,145,1200,2500,160", "1200,0,145,2400,2500,160", "2400,0,145,2700,2500,160" },
                lines.Where(l => l.StartsWith("PL ")).Select(l => string.Join(",", l.Split(',').Skip(1).Take(6))));
            // along the plates and studs under 301 and 302 (the joint stud's line 12 into each sheet), on the OSB's face (z 160), none for 303
            Assert.Equal(new[]
            {
                "12,22.5,1188,22.5", "12,2477.5,1188,2477.5", "22.5,55,22.5,2445", "600,55,600,2445", "1188,55,1188,2445",
                "1212,22.5,2388,22.5", "1212,55,1212,2445", "1212,2477.5,2388,2477.5", "1800,55,1800,2445", "2377.5,55,2377.5,2445",
            }, lines.Where(l => l.StartsWith("NR ")).Select(l => l.Substring(3, l.LastIndexOf(",160,150") - 3)));
            // saw paths round the sidings' outline (control 211, 22 deep) and round the frame in the OSB layer (control 111, 15 deep)
            var siding = lines.Skip(lines.IndexOf("LAYER 1,\"Vertical Sidings\"")).TakeWhile(l => !l.StartsWith("LAYER 2")).ToList();
            // Four PSG 2 groups, one for each side of the outline.
            Assert.Equal(4, siding.Count(l => l == "PSG 2"));
            // 2395 = 8 boards × 295 + 7 gaps × 5. z 182 = 145 + 15 + 22, the siding's outer face.
            Assert.Contains("PP 2395,2500,182,-22,-22,211,0", siding);
            var osb = lines.Skip(lines.IndexOf("LAYER 2,\"Sheathing\"")).ToList();
            Assert.Equal(4, osb.Count(l => l == "PSG 2"));
            // Eight points, two per PSG group, trace the 2400 × 2500 frame outline.
            Assert.Equal(new[] { "0,0", "2400,0", "2400,2500", "0,2500", "0,2500", "0,0", "2400,0", "2400,2500" },
                osb.Where(l => l.StartsWith("PP ")).Select(l => string.Join(",", l.Substring(3).Split(',').Take(2))));
            // z 160 = frame 145 + OSB 15, cut 15 deep with control 111.
            Assert.All(osb.Where(l => l.StartsWith("PP ")), l => Assert.EndsWith(",160,0,15,111,0", l));
        }

        [Fact]
        public void ExportCommand_Weinmann_TwoFramesOfOneMark_GiveTwoFiles()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "elvevio-wup-" + Guid.NewGuid().ToString("N"))).FullName;
            new ExportConfiguration { Machine = CncType.WeinmannLK873, OutputFolder = folder }.Save(ExportConfiguration.DefaultPath);
            string message = "";
            Assert.Equal(Result.Succeeded, new ExportToCncCommand().Execute(new ExternalCommandData { Application = ModelFiles.Open("two_walls_one_mark.xml") }, ref message, new ElementSet()));

            // two_walls_one_mark.xml: walls 10 (3000) and 11 (2400), both marked W1
            Assert.Equal("ELM 3000,2500,145,\"W1\",0", File.ReadLines(Path.Combine(folder, "W1.wup")).First());
            // The second frame with the same mark gets a "(2)" suffix rather than overwriting
            // W1.wup.
            Assert.Equal("ELM 2400,2500,145,\"W1\",0", File.ReadLines(Path.Combine(folder, "W1(2).wup")).First());
        }

        [Fact]
        public void SidingTrimming_OfFramesInOneFile_JoinsTheirTopLinesAlongTheTable()
        {
            var docH = new DocumentContainer(ModelFiles.Open("wall_sheathing.xml"));
            // One top-cut item with control 211 and PSG operations is shared by both frames.
            var item = new SidingTrimmingConfigItem(SidingTrimmingType.SidingMainLayerTopCut, true, 211, TrimmingOperationType.PSG, 0);
            ComponentOperation Pp(double x) => new ComponentOperation { OperationType = ComponentOperationType.PP, lx = x, ly = 2500 };
            Wup Frame()
            {
                // lx is set in feet, 2400 mm / 304.8.
                var wup = new Wup(docH, null) { lx = 2400 / 304.8 };
                var layer = new HostLayer(new LayerM { LayerDesignation = LayerDesignationType.VerticalSiding });
                layer.SidingsTrimOperations.Top = new TrimOperationsWithConfig(item, new List<ComponentOperation> { Pp(0), Pp(2400) });
                wup.FrameLayers.Add(layer);
                return wup;
            }
            var frames = new List<Wup> { Frame(), Frame() };

            // Start index 0: the second frame's points are shifted by the first's length of 2400.
            new SidingLayerTrimmer(docH, new BlockedAreaCreator(docH)).ConnectSidingTrimingTopBottomOperations(frames, 0);

            // one saw line over both frames: the second frame's start (its x moved by the first frame's length) is the first's end
            Assert.Equal(new[] { "PSG 2", "PP 0", "PP 2400", "PP 4800" }, frames[0].FrameLayers[0].Operations.Select(o => o.ToString().Split(',')[0]));
            // The second frame's top operations move into the first, so its own list ends empty.
            Assert.Empty(frames[1].FrameLayers[0].Operations);
        }
    }
}
