/*
 * Tests MeasureElementsCommand on dims.xml: Run selects elements by id, executes the command and
 * returns its result together with every Dimension then in the document.
 */
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ElveVio.Revit.FramingDimensioning.Commands;
using Xunit;

namespace ElveVio.Tests
{
    // dims.xml: plan view 1, dimension type 2, level 3, beams 10 (4 ft) and 11 (6 ft).
    public class DimensionTests
    {
        static (Result, Dimension[]) Run(params int[] selected)
        {
            var app = ModelFiles.Open("dims.xml");
            app.ActiveUIDocument.Selection.SetElementIds(selected.Select(i => new ElementId(i)).ToList());
            string message = "";
            var result = new MeasureElementsCommand().Execute(new ExternalCommandData { Application = app }, ref message, new ElementSet());
            return (result, new FilteredElementCollector(app.ActiveUIDocument.Document).OfClass(typeof(Dimension)).Cast<Dimension>().ToArray());
        }

        [Fact]
        public void Measure_DimensionsEachSelectedMemberBetweenItsEndFaces()
        {
            // Level 3 is selected as well but gets no dimension; only the two beams do.
            var (result, dims) = Run(10, 11, 3);
            Assert.Equal(Result.Succeeded, result);
            // Each dimension references the same beam twice, once per end face, and its value is
            // that beam's length, 4 or 6.
            Assert.Equal(new[] { "10 10 4", "11 11 6" }, dims.Select(d => string.Join(" ", d.References.Select(r => r.ElementId.IntegerValue)) + " " + d.Value));
            // Every dimension lies in plan view 1, uses dimension type 2 and references surfaces.
            Assert.All(dims, d => Assert.True(d.View.Id.IntegerValue == 1 && d.DimensionType.Id.IntegerValue == 2
                && d.References.All(r => r.ElementReferenceType == ElementReferenceType.REFERENCE_TYPE_SURFACE)));
        }

        [Fact]
        public void Measure_AddsNothingForASelectionWithoutMembers()
        {
            var (result, dims) = Run(3);
            Assert.Equal(Result.Cancelled, result);
            Assert.Empty(dims);
        }
    }
}
