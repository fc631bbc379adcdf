/*
 * Tests InsertGirderCommand and ModifyGirderCommand on roof.xml. Run selects elements by id and
 * executes a command; the tests then read the placed girder's end points, type, mark, parameters
 * and joins, and the info stored on it through GirderPersistanceSchemaProvider. Modify is checked
 * on a girder without stored info, which takes the selected rafters, and on one with stored side
 * beams, which follows those beams.
 */
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Persistance;
using ElveVio.Revit.FramingExtensions4D.Commands;
using Xunit;

namespace ElveVio.Tests
{
    // roof.xml: rafters 30, 31, 32 (x = 0, 2, 4) rise from z 0 to 5; girder 40 (type 23, no stored info, G1) between 31 and 32, girder 39 (G3).
    public class GirderTests
    {
        static Result Run(IExternalCommand command, UIApplication app, params int[] selected)
        {
            app.ActiveUIDocument.Selection.SetElementIds(selected.Select(i => new ElementId(i)).ToList());
            string message = "";
            return command.Execute(new ExternalCommandData { Application = app }, ref message, new ElementSet());
        }
        static FamilyInstance Get(Document doc, int id) => (FamilyInstance)doc.GetElement(new ElementId(id));
        /// <summary>
        /// Gives the end points as text, to compare with the text At builds for a horizontal line
        /// at depth y and height z.
        /// </summary>
        static string Ends(Element e) { var c = ((LocationCurve)e.Location).Curve; return $"{c.GetEndPoint(0)} {c.GetEndPoint(1)}"; }
        static string At(double x0, double x1, double y, double z) => $"{new XYZ(x0, y, z)} {new XYZ(x1, y, z)}";

        [Fact]
        public void Insert_PlacesMarkedCutGirderBetweenTheSelectedRaftersAndStoresItsInfo()
        {
            var app = ModelFiles.Open("roof.xml");
            var doc = app.ActiveUIDocument.Document;
            Assert.Equal(Result.Succeeded, Run(new InsertGirderCommand(), app, 30, 32));

            // The only FamilyInstance with an id above 40 is the one the command created; Single
            // fails if it placed none or more than one.
            var girder = new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>().Single(e => e.Id.IntegerValue > 40);
            Assert.Equal(At(0.082, 3.918, 5, 2.5), Ends(girder)); // side faces of 30 and 32 at mid height
            // The new girder has type 22, not the fixture girder's type 23.
            Assert.Equal(22, girder.Symbol.Id.IntegerValue);
            // G1 and G3 are taken, so the new girder gets G4, one past the highest number, rather
            // than the gap G2.
            Assert.Equal("G4", girder.get_Parameter(BuiltInParameter.ALL_MODEL_MARK).AsString());
            Assert.Equal("10 girder 1 2", string.Join(" ", new[] { "Frame Host", "Framing Member", "y Justification", "z Justification" }
                .Select(n => girder.LookupParameter(n)).Select(p => p.StorageType == StorageType.String ? p.AsString() : p.AsInteger().ToString())));
            // Joins are not allowed at either end.
            Assert.False(StructuralFramingUtils.IsJoinAllowedAtEnd(girder, 0) || StructuralFramingUtils.IsJoinAllowedAtEnd(girder, 1));
            // The girder is joined only to rafter 31, which stands between the two side rafters,
            // and rafter 31 cuts it.
            Assert.Equal(new[] { 31 }, JoinGeometryUtils.GetJoinedElements(doc, girder).Select(i => i.IntegerValue));
            Assert.True(JoinGeometryUtils.IsCuttingElementInJoin(doc, Get(doc, 31), girder));
            var info = new GirderPersistanceSchemaProvider().Provide().GetInfo(girder);
            // Side beams are stored by UniqueId in the order of the selection, 30 then 32.
            Assert.Equal(new[] { Get(doc, 30).UniqueId, Get(doc, 32).UniqueId }, info.SideBeamUniqueIds);
            Assert.Equal(doc.GetElement(new ElementId(22)).UniqueId, info.SymbolUniqueId);
        }

        [Fact]
        public void Modify_GivesAGirderWithoutInfoTheConfiguredTypeAndPlace()
        {
            var app = ModelFiles.Open("roof.xml");
            var doc = app.ActiveUIDocument.Document;
            // Girder 40 is selected together with the two rafters it should span.
            Assert.Equal(Result.Succeeded, Run(new ModifyGirderCommand(), app, 40, 31, 32));
            Assert.Equal(22, Get(doc, 40).Symbol.Id.IntegerValue);
            // The girder now spans between rafters 31 and 32, at x 2 and 4, instead of its old
            // place.
            Assert.Equal(At(2.082, 3.918, 5, 2.5), Ends(Get(doc, 40)));
            Assert.NotNull(new GirderPersistanceSchemaProvider().Provide().GetInfo(Get(doc, 40)));
        }

        [Fact]
        public void Modify_FollowsTheSideBeamsStoredOnTheGirder()
        {
            var app = ModelFiles.Open("roof.xml");
            var doc = app.ActiveUIDocument.Document;
            Run(new InsertGirderCommand(), app, 30, 31);
            var girder = new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).Single(e => e.Id.IntegerValue > 40);
            // Revit changes a document only inside a transaction; rafter 31 moves 1 along x, from
            // 2 to 3.
            using (var t = new Transaction(doc, "move rafter")) { t.Start(); ElementTransformUtils.MoveElement(doc, new ElementId(31), new XYZ(1, 0, 0)); t.Commit(); }
            // Only the girder is selected, so its new place can come only from the side beams
            // stored on it.
            Assert.Equal(Result.Succeeded, Run(new ModifyGirderCommand(), app, girder.Id.IntegerValue));
            // The end at rafter 31 moves by the same 1, from 1.918 to 2.918, while the end at
            // rafter 30 stays at 0.082.
            Assert.Equal(At(0.082, 2.918, 5, 2.5), Ends(girder));
        }

        [Fact]
        public void Insert_WithoutTwoSelectedBeams_PlacesNothing()
        {
            var app = ModelFiles.Open("roof.xml");
            var doc = app.ActiveUIDocument.Document;
            // Counts every non-type element, so any element the command adds would change the
            // count.
            int count = new FilteredElementCollector(doc).WhereElementIsNotElementType().Count();
            Assert.Equal(Result.Cancelled, Run(new InsertGirderCommand(), app));
            // Neither an empty selection nor a single rafter is enough to place a girder.
            Assert.Equal(Result.Cancelled, Run(new InsertGirderCommand(), app, 30));
            Assert.Equal(count, new FilteredElementCollector(doc).WhereElementIsNotElementType().Count());
        }
    }
}
