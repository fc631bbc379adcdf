using Autodesk.Revit.DB;
using ElveVio.Revit.FramingExtensions4D.Classes.Bounding;
using Xunit;

namespace ElveVio.Tests
{
    public class OrientedBoundingBoxTests
    {
        // girder 40 of roof.xml: x 2.082..3.918 at y 6, z 3; box y 6 +- 0.131 (b/2), z 3 +- 0.328 (d/2). Prospective beams of type 22 (d 0.525) along y at x 3.
        [Fact]
        public void IsIntersecting_TellsWhetherABeamOnTheLineWouldMeetTheBox()
        {
            var doc = ModelFiles.OpenDocument("roof.xml");
            var box = new OrientedBoundingBoxFromElement((FamilyInstance)doc.GetElement(new ElementId(40)), true);
            var type = (FamilySymbol)doc.GetElement(new ElementId(22));
            // The beam is centred on z, so it spans z ± 0.2625 (half of d 0.525).
            bool Hits(double z, bool edges) => box.IsIntersecting(Line.CreateBound(new XYZ(3, 0, z), new XYZ(3, 10, z)), type, XYZ.BasisX, edges);

            Assert.True(Hits(3, true));
            Assert.False(Hits(5, true));
            Assert.True(Hits(3.328 + 0.2625, true)); // beam bottom on the box top
            // The beam only touches the box here, so it counts as a hit only when edges are
            // included.
            Assert.False(Hits(3.328 + 0.2625, false));
        }
    }
}
