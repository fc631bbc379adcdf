/*
 * Builds an oriented box around a Revit framing family instance from its location curve, its face
 * side offsets and its section height, then tests candidate beam lines against that box or draws
 * it. The box is computed once in the constructor and cached, and GetBox, IsIntersecting and Draw
 * all read that cached value, so a failed calculation leaves it null for all three.
 */
using Autodesk.Revit.DB;
using static ElveVio.Geometry.CurveUtils;
using static ElveVio.Geometry.LocationUtils;
using ElveVio.Revit.Extentions.Calculate.Intersections;
using ElveVio.Revit.FramingExtensions4D.Classes.Utils;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Bounding
{
    public class OrientedBoundingBoxFromElement
    {
        public OrientedBoundingBoxFromElement(FamilyInstance element, bool isNotVerticalElement  = false)
        {
            Element = element;
            // CalculateBox returns a new box without storing it, so only this assignment sets
            // _box.
            _box = CalculateBox(element, isNotVerticalElement);
        }

        private OrientedXYZBox _box;
        public FamilyInstance Element;

        public OrientedXYZBox GetBox() => _box;

        public OrientedXYZBox CalculateBox(FamilyInstance element, bool isNotVerticalElement = false)
        {
            OrientedXYZBox returnBox = null;
            try
            {
                // The location curve is read twice: index 0 gives its start point and index 1 its
                // end point.
                XYZ startOfLocation = GetEndPoint(GetLocationCurveCurve(element), 0);
                XYZ endOfLocation = GetEndPoint(GetLocationCurveCurve(element), 1);
                BeamOpenClosedFaceUtils.GetFaseSideOffset(element, out double offSet1, out double offSet2);
                double beamH = FramingBeamUtils.GetH(element);
                XYZ locationLineDirection = GetVectorOfElementLocationLine(element);
                // The cross product of the location direction and the facing direction is
                // perpendicular to both, and it serves as the height axis of the box.
                XYZ perpendicularToFacingAndLocationLine = locationLineDirection.CrossProduct(element.FacingOrientation);
                // The first two corners sit at the start point, moved along the facing by offSet1
                // and against it by offSet2. The other two sit at the end point, moved half the
                // height each way along the perpendicular axis. For example, a beamH of 0.5 gives
                // shifts of +0.25 and -0.25.
                returnBox = new OrientedXYZBox(startOfLocation + element.FacingOrientation * offSet1,
                                                    startOfLocation + element.FacingOrientation.Negate() * offSet2,
                                                    endOfLocation + perpendicularToFacingAndLocationLine * beamH / 2,
                                                    endOfLocation + perpendicularToFacingAndLocationLine.Negate() * beamH / 2,
                                                    element.FacingOrientation,
                                                    perpendicularToFacingAndLocationLine,
                                                   isNotVerticalElement);
            return returnBox;
            }
            catch 
            {

            }
            // Any exception during the calculation yields null instead of propagating.
            return null;

        }



        /// <summary>
        /// Builds the location line and three border lines for a beam of the given symbol placed on
        /// line with the desired facing, then tests them against the cached box. Any exception
        /// returns false.
        /// </summary>
        public bool IsIntersecting(Line line, FamilySymbol fs, XYZ desiredFacingOrienatation, bool includeIntersectionsOnEdge = true)
        {
            try
            {
                OrientedXyzBoxUtils.GetBeamLines(line, fs,  desiredFacingOrienatation,  out Line locationLine,
                                                                                        out Line lowerBorderLine,
                                                                                        out Line lowerBorderLineSecond,
                                                                                        out Line upperBorderLine);
                return OrientedXyzBoxUtils.IsIntersectingBox(_box, line, locationLine, lowerBorderLine, lowerBorderLineSecond, upperBorderLine, includeIntersectionsOnEdge);
            }
            catch 
            {

            }
            return false;
        }

        public void Draw(Document doc)
        {
            try
            {
                // Exceptions raised while drawing, including those from a null box, are swallowed.
                _box.DrawBox(doc);
            }
            catch 
            {

            }
        }



    }
}
