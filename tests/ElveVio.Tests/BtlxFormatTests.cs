/*
 * Exports sample models through the CNC export command, reads the written BTLx file back with
 * XmlSerializer, and checks its parts, processings, placements and composite layers. Export first
 * saves a configuration naming the machine and a new temporary folder to the default path, then
 * expects exactly one file in that folder. Two further tests call the BTLx format directly. One
 * checks the reference side for each cut position. The other checks that a saw cut and a drill
 * given in feet and radians become processings in millimetres and degrees.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BTLxXml;
using ElveVio.CncWood.Commands;
using ElveVio.CncWood.ExporterConfiguration;
using ElveVio.CncWood.Service.CncDataFormat;
using ElveVio.CncWood.Service.CncDataFormat.Implementations.Btlx;
using ElveVio.ElementExtentions;
using ElveVio.ElementExtentions.StorageClasses.CNC.DataClasses;
using ElveVio.GeometryAnalyzer.Enums;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using Xunit;

namespace ElveVio.Tests
{
    // The export command reads ExportConfiguration.xml beside ElveVio.dll: tests that write it share this collection.
    [Collection("ExportConfiguration.xml")]
    public class BtlxFormatTests
    {
        /// <summary>Runs the export command on a model for the machine; gives the one file written.</summary>
        internal static string Export(CncType machine, string model)
        {
            // A new GUID for each call gives each export its own folder, so the single-file check
            // sees only this run's output.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "elvevio-" + machine + "-" + Guid.NewGuid().ToString("N"))).FullName;
            // Overwrites the configuration file the command reads its machine and output folder
            // from.
            new ExportConfiguration { Machine = machine, OutputFolder = folder }.Save(ExportConfiguration.DefaultPath);
            string message = "";
            // Runs with an empty message and element set; the command must return Succeeded.
            Assert.Equal(Result.Succeeded, new ExportToCncCommand().Execute(new ExternalCommandData { Application = ModelFiles.Open(model) }, ref message, new ElementSet()));
            // Assert.Single checks that exactly one file was written and returns its path.
            return Assert.Single(Directory.GetFiles(folder));
        }

        static BTLx ExportBtlx(string model)
        {
            // The using block closes the file after deserializing; the folder is left in place.
            using (var stream = File.OpenRead(Export(CncType.BtlX, model)))
                return (BTLx)new XmlSerializer(typeof(BTLx)).Deserialize(stream);
        }

        [Fact]
        public void ExportCommand_WritesTheFrameMembersAsPartsWithTheirCuts()
        {
            var project = ExportBtlx("frame_wall.xml").Project;
            var parts = project.Parts.Part;

            // Designations with lengths in mm: bottom and top plates of 3000, three studs of 2410
            // and one part marked SD.
            Assert.Equal(new[] { "BP 3000", "TP 3000", "S 2410", "SD 2410", "S 2410" }, parts.Select(p => p.Designation + " " + p.Length));
            Assert.All(parts, p => Assert.Equal((145d, 45d), (p.Width, p.Height)));
            var angled = parts[0].Processings.Items.OfType<JackRafterCutType>().First();
            // The bottom plate's first angled cut is at the start, 45°, at 72.5, half the 145
            // width.
            Assert.Equal((OrientationType.start, 45d, 72.5), (angled.Orientation, angled.Angle, angled.StartX));
            var drill = Assert.Single(parts[3].Processings.Items.OfType<DrillingType>());
            // The SD part's one drilling is on reference side 1, 20 wide, 1455 from the start and
            // 145 deep, the full width.
            Assert.Equal((1u, 20d, 1455d, 145d), (drill.ReferencePlaneID, drill.Diameter, drill.StartX, drill.Depth));
            // in frame coordinates (x along the wall, y up it): bottom left corner and x along the length, as the part's PartRef in its layer
            string Place(ReferenceType r) => $"{r.Position.ReferencePoint.X},{r.Position.ReferencePoint.Y} {r.Position.XVector.X + 0:0},{r.Position.XVector.Y + 0:0},{r.Position.XVector.Z + 0:0}";
            // Adding 0 turns −0 into 0, so it prints as 0; plates run along x and studs along y,
            // and the top plate sits at 2455 = 45 + 2410.
            Assert.Equal(new[] { "0,0 1,0,0", "0,2455 1,0,0", "45,45 0,1,0", "1522.5,45 0,1,0", "2855,45 0,1,0" }, parts.Select(p => Place(p.Transformations.Transformation[0])));
            // The single layer's PartRefs must list the same placements in the same order.
            Assert.Equal(parts.Select(p => Place(p.Transformations.Transformation[0])), Assert.Single(project.Composites.CompositeLayer).PartRefs.PartRef.Select(Place));
        }

        [Fact]
        public void ExportCommand_ComposesTheLayersOfTheirPartsAndTheFrameOfItsLayers()
        {
            var project = ExportBtlx("wall_sheathing.xml").Project;

            var layers = project.Composites.CompositeLayer;
            Assert.Equal(new[] { 0, 1, 2 }, layers.Select(l => l.Layer).OrderBy(l => l));
            // Layer 0 is 145 high, the frame members' width.
            Assert.Equal(145d, layers.Single(l => l.Layer == 0).Height);
            // Each layer refers to its parts by the GUID of their first transformation, in part
            // order.
            foreach (var layer in layers)
                Assert.Equal(project.Parts.Part.Where(p => p.Layer == layer.Layer).Select(p => p.Transformations.Transformation[0].GUID), layer.PartRefs.PartRef.Select(r => r.GUID));
            var sheets = project.Parts.Part.Where(p => p.Layer == 2).ToList();
            // Layer 2 holds three sheets 15 thick: two 1200 long and one 300 long.
            Assert.Equal(new[] { (1200d, 15d), (1200, 15), (300, 15) }, sheets.Select(p => (p.Length, p.Width)));
            Assert.All(sheets, p => Assert.Equal(4, p.Outlines.Outline[0].Item.Items.Count));
            var element = Assert.Single(project.Composites.CompositeElement);
            // The single composite element refers to the layers by their transformation GUIDs, in
            // layer order.
            Assert.Equal(layers.Select(l => l.Transformations.Transformation[0].GUID), element.LayerRefs.LayerRef.Select(r => r.GUID));
        }

        [Fact]
        public void ReferenceSide_IsTheMachineSideOfTheMemberSide()
        {
            // Without the flag, the positions map to sides 1 to 6 in order and Unknown gives 2;
            // with true, the first four swap in pairs (1↔3, 2↔4) and Right gives 6.
            Assert.Equal(new uint[] { 1, 2, 3, 4, 5, 6, 2 }, new[] { CutPosition.BottomMin, CutPosition.Bottom, CutPosition.FenceSide, CutPosition.TopSide,
                CutPosition.Right, CutPosition.Left, CutPosition.Unknown }.Select(p => BtlxFormat.GetRederenceSide(p)));
            Assert.Equal(new uint[] { 3, 4, 1, 2, 6 }, new[] { CutPosition.BottomMin, CutPosition.Bottom, CutPosition.FenceSide, CutPosition.TopSide,
                CutPosition.Right }.Select(p => BtlxFormat.GetRederenceSide(p, true)));
        }

        [Fact]
        public void CutsManager_TurnsASawCutAndADrillIntoJackRafterCutAndDrilling()
        {
            // A container over a null document, and null for CalculateCut's first two arguments,
            // are enough for these cuts.
            var manager = new BtlxCutsManager(new DocumentContainer(null));

            var cut = Assert.IsType<JackRafterCutType>(manager.CalculateCut(null, null, new MachineOperation
                { Position = CutPosition.Left, ActualPosition = CutPosition.TopSide, Angle = Math.PI / 4, Bevel = Math.PI / 2, DistanceFromStart1 = 1 }));
            var drill = Assert.IsType<DrillingType>(manager.CalculateCut(null, null, new DrillCut
                { Position = CutPosition.FenceSide, Diameter = 20 / 304.8, Depth = 145 / 304.8, DistanceFromStart1 = 1000 / 304.8, CrossMeas1 = 72.5 / 304.8 }));

            // Plane 4 matches TopSide's side above, with end orientation for Left; π/4 becomes
            // 45°, π/2 becomes 90° and 1 foot becomes 304.8 mm.
            Assert.Equal((4u, OrientationType.end, 45d, 90d, 304.8), (cut.ReferencePlaneID, cut.Orientation, cut.Angle, cut.Inclination, cut.StartX));
            // The FenceSide drill lands on plane 3, the side FenceSide gives with the flag; its
            // feet convert back to 20, 145, 1000 and 72.5 mm, with CrossMeas1 becoming StartY.
            Assert.Equal((3u, 20d, 145d, 1000d, 72.5), (drill.ReferencePlaneID, drill.Diameter, drill.Depth, drill.StartX, drill.StartY));
            // A nailing line gives no processing.
            Assert.Null(manager.CalculateCut(null, null, new MachineOperation { Type = CutType.NailingLine }));
        }
    }
}
