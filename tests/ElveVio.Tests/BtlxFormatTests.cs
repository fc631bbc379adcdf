using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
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
    [Collection("ExportConfiguration")]
    public class BtlxFormatTests
    {
        /// <summary>Runs the export command on examples/models/wall.xml for the machine; gives the output folder.</summary>
        internal static string Export(CncType machine, [CallerFilePath] string here = "")
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "elvevio-" + machine + "-" + Guid.NewGuid().ToString("N"))).FullName;
            new ExportConfiguration { Machine = machine, OutputFolder = folder }.Save(ExportConfiguration.DefaultPath);
            var ui = new UIApplication(new Autodesk.Revit.ApplicationServices.Application());
            ui.OpenAndActivateDocument(Path.Combine(Path.GetDirectoryName(here), "..", "..", "examples", "models", "wall.xml"));
            string message = "";
            Assert.Equal(Result.Succeeded, new ExportToCncCommand().Execute(new ExternalCommandData { Application = ui }, ref message, new ElementSet()));
            return folder;
        }

        [Fact]
        public void ReferenceSide_IsTheMachineSideOfTheMemberSide()
        {
            Assert.Equal(new uint[] { 1, 2, 3, 4, 5, 6, 2 }, new[] { CutPosition.BottomMin, CutPosition.Bottom, CutPosition.FenceSide, CutPosition.TopSide,
                CutPosition.Right, CutPosition.Left, CutPosition.Unknown }.Select(p => BtlxFormat.GetRederenceSide(p)));
            Assert.Equal(new uint[] { 3, 4, 1, 2, 6 }, new[] { CutPosition.BottomMin, CutPosition.Bottom, CutPosition.FenceSide, CutPosition.TopSide,
                CutPosition.Right }.Select(p => BtlxFormat.GetRederenceSide(p, true)));
        }

        [Fact]
        public void CutsManager_TurnsASawCutAndADrillIntoJackRafterCutAndDrilling()
        {
            var manager = new BtlxCutsManager(new DocumentContainer(null));

            var cut = Assert.IsType<JackRafterCutType>(manager.CalculateCut(null, null, new MachineOperation
                { Position = CutPosition.Right, ActualPosition = CutPosition.TopSide, Angle = Math.PI / 4, Bevel = Math.PI / 2, DistanceFromStart1 = 1 }));
            var drill = Assert.IsType<DrillingType>(manager.CalculateCut(null, null, new DrillCut
                { Position = CutPosition.FenceSide, Diameter = 20 / 304.8, Depth = 145 / 304.8, DistanceFromStart1 = 1000 / 304.8, CrossMeas1 = 72.5 / 304.8 }));

            Assert.Equal((4u, 45d, 90d, 304.8), (cut.ReferencePlaneID, cut.Angle, cut.Inclination, cut.StartX));
            Assert.Equal((3u, 20d, 145d, 1000d, 72.5), (drill.ReferencePlaneID, drill.Diameter, drill.Depth, drill.StartX, drill.StartY));
            Assert.Null(manager.CalculateCut(null, null, new MachineOperation { Type = CutType.NailingLine }));
        }
    }
}
