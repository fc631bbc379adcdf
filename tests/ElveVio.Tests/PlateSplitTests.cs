using System;
using System.Globalization;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ElveVio.Revit.FramingExtensions4D.Commands;
using Xunit;

namespace ElveVio.Tests
{
    // wall_plates.xml: stock 12 ft, splits of stacked rows 1.5 ft apart at least, minimal last piece 3 ft (wall 20 only);
    // wall 30: stock 4 ft, splits 3 ft apart at least.
    public class PlateSplitTests
    {
        static Result Run(UIApplication app, int wall)
        {
            // The command works on the current selection.
            app.ActiveUIDocument.Selection.SetElementIds(new[] { new ElementId(wall) }.ToList());
            string message = "";
            return new SplitPlatesCommand().Execute(new ExternalCommandData { Application = app }, ref message, new ElementSet());
        }

        // the pieces of the wall's plates at height z, "from-to" along x, left to right
        static string Pieces(Document doc, int wall, double z) => string.Join(" ", new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance))
            .Where(e => e.LookupParameter("Frame Host").AsString() == wall.ToString() && e.LookupParameter("Framing Member").AsString().EndsWith("plate"))
            .Select(e => ((LocationCurve)e.Location).Curve).Where(c => Math.Abs(c.GetEndPoint(0).Z - z) < 1e-6)
            .Select(c => new[] { c.GetEndPoint(0).X, c.GetEndPoint(1).X }).OrderBy(x => x[0]).Select(x => $"{F(x[0])}-{F(x[1])}"));

        /// <summary>
        /// Invariant culture keeps '.' as the decimal point on any machine.
        /// </summary>
        static string F(double x) => x.ToString("0.##", CultureInfo.InvariantCulture);

        [Fact]
        public void SplitPlates_CutsToStock_KeepsShortPlatesWhole_StaggersTheUpperRowsSplits()
        {
            var app = ModelFiles.Open("wall_plates.xml");
            var doc = app.ActiveUIDocument.Document;
            Assert.Equal(Result.Succeeded, Run(app, 10));
            Assert.Equal("0-8 11-23 23-30", Pieces(doc, 10, 0.07));
            // 12 ft stock gives cuts at 12 and 24, leaving a 6 ft end piece.
            Assert.Equal("0-12 12-24 24-30", Pieces(doc, 10, 7.9));
            // 12.5 and 11 lie within 1.5 of 12: moved back twice
            Assert.Equal("0.5-9.5 9.5-21.5 21.5-30", Pieces(doc, 10, 8.05));
            // no room to move 4.5 and 8.5 back clear of 4 and 8: they stay on their planes
            Assert.Equal(Result.Succeeded, Run(app, 30));
            Assert.Equal("0.5-4.5 4.5-8.5 8.5-12", Pieces(doc, 30, 8.05));
        }

        [Fact]
        public void SpecialRule_LeavesTheMinimalLastPiece_AndAnUnframedSelectionFails()
        {
            var app = ModelFiles.Open("wall_plates.xml");
            Assert.Equal(Result.Succeeded, Run(app, 20));
            // 13 ft with 12 ft stock would leave 1 ft, which is below the 3 ft minimum, so the cut
            // moves to 10 and leaves 3.
            Assert.Equal("0-10 10-13", Pieces(app.ActiveUIDocument.Document, 20, 0.07));
            // Element 1 is not a framed wall.
            Assert.Equal(Result.Failed, Run(app, 1));
        }
    }
}
