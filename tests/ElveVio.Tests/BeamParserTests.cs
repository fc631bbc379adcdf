/*
 * Checks beam parsing and cut analysis against the elements of beams.xml. Each member is parsed
 * with an identity transform and its cuts are collected by the cuts analyzer. Lengths, sections,
 * angles and positions are then compared to four decimal places. Other tests cover plate markings
 * made by studs, the connected-beam collector, one contour built from two touching parts with an
 * opening, and dropping a square end cut where a tenon sits. All tests share the one document held
 * in a static field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.Analyzers;
using ElveVio.GeometryAnalyzer.Enums;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using ElveVio.GeometryAnalyzer.GeometryParsers.Cuts;
using ElveVio.GeometryAnalyzer.Utils;
using ElveVio.GeometryAnalyzer.ValueObjects;
using ElveVio.Revit.FramingExtensions4D.Classes.Profile;
using Xunit;

namespace ElveVio.Tests
{
    // beams.xml: lengths in feet; members parsed without a frame (sides from their own geometry).
    public class BeamParserTests
    {
        /// <summary>
        /// Opened once when the class is initialized; every test reads elements from this same
        /// document, so no test should change it.
        /// </summary>
        static readonly Document Doc = ModelFiles.OpenDocument("beams.xml");
        /// <summary>
        /// Parses a new object on each call, so Beam(100) in two tests, or twice in one test, gives
        /// separate instances whose markings don't carry over.
        /// </summary>
        static IParsedBeam Beam(int id) => new BeamParser(null).Parse(Doc.GetElement(new ElementId(id)), Transform.Identity);
        /// <summary>
        /// Parses the member again before analyzing, so the cuts come from a fresh beam and not one
        /// a test has already marked.
        /// </summary>
        static List<ICut> Cuts(int id) => new BeamCutsAnalyzer().Provide(Beam(id)).Cuts;
        /// <summary>
        /// Both values are rounded to four places: 8.00004 matches 8, but 8.0001 does not.
        /// </summary>
        static void Near(double expected, double actual) => Assert.Equal(expected, actual, 4);

        [Fact]
        public void StraightStud_AxisLengthSectionAndSquareEnds()
        {
            var b = Beam(100);
            // The member's Right vector is world Z, and its length of 8 is measured from its
            // solids.
            Assert.True(b.PV.Right.IsAlmostEqualTo(XYZ.BasisZ));
            Near(8, b.L_by_Solids);
            // Volume is the length times both section sides: 8 × 0.125 × 0.3 = 0.3.
            Near(8 * 0.125 * 0.3, b.BP.GetSolid().Volume);
            // Sorted, so the test holds whichever of width and height the parser gives the smaller
            // side.
            Assert.Equal(new[] { 0.125, 0.3 }, new[] { b.W_by_Solids, b.H_by_Solids }.OrderBy(x => x).Select(x => Math.Round(x, 4)));
            var ends = Cuts(100).Cast<MachineOperation>().ToList();
            // The order matters: the Right end comes first, so ends[1] below is the Left end.
            Assert.Equal("Right Left", string.Join(" ", ends.Select(c => c.Position)));
            Assert.All(ends, c => { Near(Math.PI / 2, c.Angle); Near(Math.PI / 2, c.Bevel); });
            // The second end sits the full 8 from the start.
            Near(8, ends[1].DistanceFromStart1);
        }

        [Fact]
        public void AngledEnd_GivesAngleOnTheSlopedEndOnly()
        {
            Near(4.3, Beam(102).L_by_Solids);
            // ToDictionary throws if two cuts share a position, so this also requires exactly one
            // cut per end.
            var ends = Cuts(102).Cast<MachineOperation>().ToDictionary(c => c.Position);
            // Only the Right end is sloped: its angle is 3π/4 (135°) while its bevel stays π/2,
            // and the Left end keeps the square π/2.
            Near(3 * Math.PI / 4, ends[CutPosition.Right].Angle);
            Near(Math.PI / 2, ends[CutPosition.Right].Bevel);
            Near(Math.PI / 2, ends[CutPosition.Left].Angle);
        }

        [Fact]
        public void DrilledHole_PositionDiameterAndDepth()
        {
            // Single fails unless member 101 has exactly one drill cut.
            var d = Cuts(101).OfType<DrillCut>().Single();
            Near(0.1, d.Diameter);
            Near(0.125, d.Depth);
            Near(5, d.DistanceFromStart1);
            Near(0.15, d.CrossMeas1);
        }

        [Fact]
        public void StudsOnPlate_MarkThePlateAndMeetItsEnd()
        {
            var plate = Beam(103);
            var studs = new[] { Beam(100), Beam(101) };
            // Markings are set for all three beams in one call and read back from the plate.
            BeamMarkingsAnalyzer.SetBeamMarkings(new List<IParsedBeam> { plate, studs[0], studs[1] });
            var marks = plate.BeamMarkings();
            // Ids are sorted, so the order in which the markings come back does not matter.
            Assert.Equal(new[] { "100", "101" }, marks.Select(m => m.Beam.E.Id.IntegerValue.ToString()).OrderBy(x => x));
            Assert.All(marks, m => Assert.True(plate.BP.GetBoundingPlaneByPosition(m.Position).Normal.IsAlmostEqualTo(XYZ.BasisZ)));
            // The first mark's loop is a 0.125 by 0.3 rectangle: two sides of each length.
            Assert.Equal(new[] { 0.125, 0.125, 0.3, 0.3 }, marks[0].Loop.Select(c => Math.Round(c.Length, 4)).OrderBy(x => x));
            // The stud is checked against the plate alone; exactly one connection must be found,
            // at the stud's Left end.
            var met = new ConnectedParsedBeamsCollectorByAnyBoundingPlaneIntersectionUncutedLines(true).CollectConnectedBeams(studs[0], new List<IParsedBeam> { plate });
            Assert.Equal(CutPosition.Left, met.Single().Position);
        }

        [Fact]
        public void TouchingSheets_OneContourWithoutTheSeam_AndTheOpeningAsInnerLoop()
        {
            // The plane faces −Y through y = −0.05, which is where the expected contour corners
            // lie.
            var plane = Plane.CreateByNormalAndOrigin(-XYZ.BasisY, new XYZ(0, -0.05, 0));
            var parts = new[] { 200, 201 }.Select(id => (Part)Doc.GetElement(new ElementId(id))).ToList();
            // X and Z give the contour's horizontal and vertical directions; parts 200 and 201
            // must merge into a single contour.
            var contours = ContourAnalyzerByVectors.CreateContourAnalyzerByConnectedFaces(Doc, plane, XYZ.BasisX, XYZ.BasisZ, parts);
            var c = contours.Single();
            c.CalculateProfileFromPartsByCurves();
            c.CalculateProfileByVectors(null, true, 1e-3);
            Assert.True(c.CornerPoints.BLP.IsAlmostEqualTo(new XYZ(0, -0.05, 0)));
            // Corners from (0,−0.05,0) to (6,−0.05,8) make the merged contour 6 wide and 8 tall,
            // and its bottom side sums to 6 with no break at the seam.
            Assert.True(c.CornerPoints.TRP.IsAlmostEqualTo(new XYZ(6, -0.05, 8)));
            Near(6, c.BottomSide.Sum(x => x.Length));
            // The opening appears as one inner loop and adds no inner contour curves.
            Assert.Single(c.InnerLoops);
            Assert.Empty(c.InnerContourCurves);

            // Runs the vector analysis on the edges of the first face alone, with Right along X
            // and Front facing −Y like the plane.
            var single = ProfileByVectorsAnalyzer.GetProfileByVectors(c.Faces[0].F.EdgeLoops.Cast<EdgeArray>().SelectMany(l => l.Cast<Edge>()).Select(e => e.AsCurve()).ToList(),
                plane, new PositionVectors { Right = XYZ.BasisX, Left = -XYZ.BasisX, Top = XYZ.BasisZ, Bottom = -XYZ.BasisZ, Front = -XYZ.BasisY, Back = XYZ.BasisY });
            Assert.Equal(4, single.ContourLoop.Count);
            // Starting from the left side, the first curve begins at the bottom-left corner
            // (0,−0.05,0).
            Assert.True(single.ContourLoopStartingFromLeftSide[0].GetEndPoint(0).IsAlmostEqualTo(new XYZ(0, -0.05, 0)));
            Assert.Single(single.InnerClosedLoops);

            var bp = BoundingPlanesUtils.DefineBoundingPlanesForFace((PlanarFace)c.Faces[1].F,
                new FrameVectors(FrameVectorBase.Create(-XYZ.BasisY, XYZ.BasisX, XYZ.BasisZ)));
            // A line at z = 1 from x = 0 to x = 9 is trimmed to the span the second face covers, x
            // = 4 to 6.
            var trimmed = bp.TrimCurves(new List<Curve> { Line.CreateBound(new XYZ(0, -0.05, 1), new XYZ(9, -0.05, 1)) }).Single();
            Assert.True(trimmed.GetEndPoint(0).IsAlmostEqualTo(new XYZ(4, -0.05, 1)) && trimmed.GetEndPoint(1).IsAlmostEqualTo(new XYZ(6, -0.05, 1)));
            var clockwise = CurvesAnalyzer.MakeCurvesGoClockwiseByLowestLeftPoint(Doc, single.ContourLoop, XYZ.BasisX, XYZ.BasisZ, 1e-3);
            // The clockwise order starts at the lowest-left point and its first curve climbs,
            // ending above Z = 0.
            Assert.True(clockwise[0].GetEndPoint(0).IsAlmostEqualTo(XYZ.Zero - 0.05 * XYZ.BasisY) && clockwise[0].GetEndPoint(1).Z > 0);
        }

        [Fact]
        public void TenonAtAnEnd_DropsTheSquareCutThere()
        {
            var square = new Func<CutPosition, MachineOperation>(p => new MachineOperation { Position = p, Angle = Math.PI / 2, Bevel = Math.PI / 2 });
            var beam = new ParsedBeamWithCuts(null, new List<ICut> { new Tenon { Position = CutPosition.Left }, square(CutPosition.Left), square(CutPosition.Right) });
            // Both flags start false; the call sets them through ref.
            bool left = false, right = false;
            CutParsingHelperUtils.RemoveCleanCutsWhitchInterferenceWithTenons(beam, ref left, ref right);
            // The Left tenon removes the square Left cut, leaving the tenon and the Right square
            // cut in their order; left comes back true and right stays false.
            Assert.Equal(new[] { CutType.TenonCut, CutType.MachineOperation }, beam.Cuts.Select(x => x.Type).ToArray());
            Assert.True(left && !right);
        }
    }
}
