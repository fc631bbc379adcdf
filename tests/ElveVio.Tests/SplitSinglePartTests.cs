/*
 * Runs SplitSinglePartCommand on part 20 with a placement direction written into the saved
 * settings file. Picks are fed through the static queue of Selection, aliased as Picks. The test
 * keeps the file's earlier text and restores it, or deletes the file, in finally.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ElveVio.Revit.FramingExtensions4D.Commands;
using ElveVio.Utilities;
using Xunit;
using Picks = Autodesk.Revit.UI.Selection.Selection;

namespace ElveVio.Tests
{
    // sheathing_part.xml: a 10 ft sheathing part (20) on wall 10, seen in a south elevation; the shipped sheathing sheets are 4 ft wide.
    public class SplitSinglePartTests
    {
        [Fact]
        public void PickedPart_IsDividedIntoSheets_FromTheSavedDirectionsEnd_UntilPickingEnds()
        {
            var app = ModelFiles.Open("sheathing_part.xml");
            var doc = app.ActiveUIDocument.Document;
            string settings = Path.Combine(AppDomainUtils.ApplicationData.Folder, "SplitSingleWindowDataSettings.xml");
            // Holds the earlier settings so the test leaves the folder as it found it.
            string kept = File.Exists(settings) ? File.ReadAllText(settings) : null;
            Directory.CreateDirectory(AppDomainUtils.ApplicationData.Folder);
            // RightToLeft lays 4 ft sheets from the part's right end: 10–6, then 6–2, leaving 0–2.
            File.WriteAllText(settings, "<SplitSingleVM><HorizontalSheatingPlacementDirection>RightToLeft</HorizontalSheatingPlacementDirection></SplitSingleVM>");
            try
            {
                // Cleared so picks left over from other tests can't feed this command.
                Picks.Picks.Clear();
                foreach (int id in new[] { 10, 20 }) // the wall is not a part: the pick filter passes over it
                    Picks.Picks.Enqueue(new Reference(doc.GetElement(new ElementId(id))));
                string message = "";
                Assert.Equal(Result.Succeeded, new SplitSinglePartCommand().Execute(new ExternalCommandData { Application = app }, ref message, new ElementSet()));

                var pieces = PartUtils.GetAssociatedParts(doc, new ElementId(20), false, false).Select(doc.GetElement).Select(p => p.get_BoundingBox(null))
                    .OrderBy(b => b.Min.X).Select(b => string.Format(CultureInfo.InvariantCulture, "{0:0.##}-{1:0.##}", b.Min.X, b.Max.X));
                Assert.Equal("0-2 2-6 6-10", string.Join(" ", pieces));
            }
            finally
            {
                // A null means no file existed before, so none is left behind.
                if (kept == null) File.Delete(settings); else File.WriteAllText(settings, kept);
            }
        }
    }
}
