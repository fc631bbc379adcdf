/*
 * Tests of three small helpers. LineComparer judges lines by their end points,
 * ElementsProviderOfType collects a model's elements of one class, and CantReplaceWarningSwallower
 * works as a transaction's failures preprocessor. The last test is a theory that posts either
 * CannotMakeTypeCB or a fresh, unregistered failure id and checks whether the commit rolls back.
 */
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.Common.ValueProviders.Implementations.ElementValues;
using ElveVio.Geometry;
using ElveVio.Revit.Extentions.Forms;
using Xunit;

namespace ElveVio.Tests
{
    public class SmallPartsTests
    {
        [Fact]
        public void LineComparer_JoinsLinesWithTheSameEnds()
        {
            var a = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 2, 0));
            var same = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 2, 0));
            var other = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 3, 0));
            var comparer = new LineComparer();

            Assert.True(comparer.Equals(a, same));
            // Equal lines must hash alike, or Distinct would keep both.
            Assert.Equal(comparer.GetHashCode(a), comparer.GetHashCode(same));
            Assert.False(comparer.Equals(a, other));
            // a and same collapse into one, and other stays, giving 2.
            Assert.Equal(2, new[] { a, same, other }.Distinct(comparer).Count());
        }

        [Fact]
        public void ElementsProviderOfType_GivesTheModelsElementsOfThatClass()
        {
            var doc = ModelFiles.OpenDocument("walls.xml");

            var walls = new ElementsProviderOfType(typeof(Wall)).Provide(doc);

            // Sorted because collector order is not fixed.
            Assert.Equal(new[] { 10, 11 }, walls.Select(x => x.Id.IntegerValue).OrderBy(x => x));
        }

        [Theory]
        [InlineData(true, TransactionStatus.RolledBack)]
        [InlineData(false, TransactionStatus.Committed)]
        public void CantReplaceWarningSwallower_RollsBackOnlyADuplicateTypeFailure(bool duplicateType, TransactionStatus expected)
        {
            var doc = ModelFiles.OpenDocument("walls.xml");
            var wall = doc.GetElement(new ElementId(10));
            using (var t = new Transaction(doc, "rename"))
            {
                t.Start();
                t.SetFailureHandlingOptions(t.GetFailureHandlingOptions().SetFailuresPreprocessor(new CantReplaceWarningSwallower()));
                // The mark edit gives a visible trace: it is kept on commit and lost on rollback.
                wall.get_Parameter(BuiltInParameter.ALL_MODEL_MARK).Set("M1");
                doc.PostFailure(new FailureMessage(duplicateType ? BuiltInFailures.FamilyFailures.CannotMakeTypeCB : new FailureDefinitionId(System.Guid.NewGuid())));

                Assert.Equal(expected, t.Commit());
            }
            // After a rollback the mark may be empty or null, and both compare as "".
            Assert.Equal(duplicateType ? "" : "M1", wall.get_Parameter(BuiltInParameter.ALL_MODEL_MARK)?.AsString() ?? "");
        }
    }
}
