/*
 * Tests of CNC nailing lines for the OSB sheets of wall_sheathing.xml, taken first through the
 * command with a selection and then through NailingAnalysis with a hand-made configuration. The
 * first test checks the curve elements the command adds to the document and the text of its last
 * dialog. The second checks the clipped curves the analysis returns. Each test opens its own model
 * through ModelFiles, and all lengths are compared in millimetres.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ElveVio.CompoundStructureExtensions.Utilities;
using ElveVio.Revit.FramingExtensions4D.Classes.Assembly.Utils;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.CncNailing;
using ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame;
using ElveVio.Revit.FramingExtensions4D.Commands;
using Xunit;

namespace ElveVio.Tests
{
    // wall_sheathing.xml: see WupExportTests.
    [Collection("ExportConfiguration.xml")]
    public class NailingLinesTests
    {
        /// <summary>
        /// Revit lengths are in feet (1 ft = 304.8 mm); rounding to 0.1 mm lets float noise pass
        /// exact compares, e.g. 0.0738189 ft gives 22.5.
        /// </summary>
        static double Mm(double feet) => Math.Round(feet * 304.8, 1);

        [Fact]
        public void NailingCommand_SelectedSheets_DrawsAndReportsTheLinesOverTheFrame()
        {
            var app = ModelFiles.Open("wall_sheathing.xml");
            var doc = app.ActiveUIDocument.Document;
            // Sheet 303 lies over no frame member, so only 301 and 302 can give lines.
            app.ActiveUIDocument.Selection.SetElementIds(new[] { 301, 302, 303 }.Select(i => new ElementId(i)).ToList());
            string message = "";

            Assert.Equal(Result.Succeeded, new CncNailingLinesCommand().Execute(new ExternalCommandData { Application = app }, ref message, new ElementSet()));

            // The collector takes every curve element in the document, so the count assumes the
            // command's lines are the only ones.
            var drawn = new FilteredElementCollector(doc).OfClass(typeof(CurveElement)).Cast<CurveElement>().Select(c => c.GeometryCurve).ToList();
            // 10 = six vertical lines over the studs plus two lines along the plates under each of
            // sheets 301 and 302.
            Assert.Equal(10, drawn.Count);
            Assert.All(drawn, c => Assert.Equal(69, Mm(c.GetEndPoint(0).Y))); // on the OSB's outer face
            // vertical lines over the studs, those at the joint 12 into each sheet; ends 10 off the plates' edges
            Assert.Equal(new[] { 22.5, 600, 1188, 1212, 1800, 2377.5 }, drawn.Where(c => Mm(c.GetEndPoint(0).X) == Mm(c.GetEndPoint(1).X)).Select(c => Mm(c.GetEndPoint(0).X)).OrderBy(x => x));
            // 2390 = wall height 2500 − 2 × 45 of plate − 2 × 10 end offset, so each line runs
            // from 55 to 2445.
            Assert.All(drawn.Where(c => Mm(c.GetEndPoint(0).X) == Mm(c.GetEndPoint(1).X)), c => Assert.Equal(2390, Mm(c.Length)));
            // The summary reports the same count as the drawn lines.
            Assert.Contains("CNC nailing lines: 10 nailing lines", TaskDialog.Shown.Last());
        }

        [Fact]
        public void NailingLines_StayOnTheMemberAwayFromSheetEdges_AndShortOnesAreDropped()
        {
            var doc = ModelFiles.OpenDocument("wall_sheathing.xml");
            var host = new FramingHost(doc.GetElement(new ElementId(10)));
            // Layers come exterior first (siding, OSB, frame), so index 1 is the OSB.
            var osb = HostObjectProfileUtilities.GetAllLayers(host.DirectFrameHost)[1];
            var config = new CurrentCncNailingConfiguration();
            // Offsets are stored in feet, so each millimetre value is divided by 304.8.
            config.Offsets.Add(new CncNailingOffset { Type = NailingLineOffsetType.DistanceEdgeSideAndMiddle, Value = 30 / 304.8 });
            config.Offsets.Add(new CncNailingOffset { Type = NailingLineOffsetType.DistanceTransverseBacking, Value = 1500 / 304.8 });
            config.Offsets.Add(new CncNailingOffset { Type = NailingLineOffsetType.DistanceEdgeOfPart, Value = 20 / 304.8 });
            config.Offsets.Add(new CncNailingOffset { Type = NailingLineOffsetType.CornerStapleByLongerSideOffset, Value = 5 / 304.8 });

            var infos = new NailingAnalysis(config).Export(host, osb, FrameAssemblyUtilities.GetSheathingLayers(host), new List<ElementId> { new ElementId(302) });

            // the edge stud's line moves to 30 from the wall's edge, the joint stud's to 20 from the joint (1180); ends 5 in;
            // the plates' lines (1200 - 2 x 20) are too short
            var lines = infos.Single().PartNailingSources.SelectMany(s => s.ElementCurvesClipedToPartAndElementSolid).ToList();
            // Traced: edge stud 22.5 → 30 from the wall edge, middle stud 600 unchanged, joint
            // stud 1200 − 20 = 1180.
            Assert.Equal(new[] { 30.0, 600, 1180 }, lines.Select(c => Mm(c.GetEndPoint(0).X)).OrderBy(x => x));
            // 2400 = 2500 − 2 × 45 of plate − 2 × 5 end offset, against 2390 with the default
            // ends.
            Assert.All(lines, c => Assert.Equal(2400, Mm(c.Length)));
            // The single result is sheet 301 (x 0–1200), whose studs give the three lines above.
            Assert.Equal(301, infos.Single().PartInfo.Part.Id.IntegerValue);
        }
    }
}
