/*
 * Turns one analyzed framing beam into a Board record for an iN4 Hornet saw export. Provide
 * classifies the element and takes the matching marking rule from the host frame's config. It then
 * builds an elevation outline and a bottom-view outline by measuring cut-face corner points
 * against the host's BP planes, and fills in the label, member code, inch dimensions, board feet
 * and material. It returns null when the classification is NotDefined, when either outline is
 * empty, or when any exception is thrown. The only state is the document container, used for unit
 * conversion and for the marking rule's name generation.
 */
using ElveVio.ElementExtentions;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using System;
using ElveVio.CncWood.BuisnessLogic.CncDataFormat.Interfaces;
using ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.iN4HornetSaw.DTO;
using ElveVio.ElementUtils.StorageClasses;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.CncWood.Utils;
using System.Linq;
using ElveVio.Utilities;
using ElveVio.Geometry;
using ElveVio.Geometry.Extensions;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig;
using Autodesk.Revit.DB;
using ElveVio.Revit.UnitUtilities;
using ElveVio.ElementUtils.MaterialUtils;
using ElveVio.ElementUtils;
using System.Collections.Generic;
using ElveVio.GeometryAnalyzer.Models;
using Point = ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.iN4HornetSaw.DTO.Point;
using Material = ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.iN4HornetSaw.DTO.Material;


namespace ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.EasyFrame
{
    public class BeamAsIn4HornetSawBoardProvider : IBeamAsPartProvider<In4HornetSawFramePartWrapper>
    {
        /// <summary>
        /// Document container passed to every marking-rule call and to every unit conversion, so
        /// all measurements use the current project document's settings.
        /// </summary>
        private readonly DocumentContainer _docH;

        public BeamAsIn4HornetSawBoardProvider(DocumentContainer docH)
        {
            _docH = docH;
        }
        /// <summary>
        /// Takes the host frame, layer and beam from the args and returns a wrapper pairing the
        /// filled Board with those same args, or null when the beam is skipped or processing fails.
        /// </summary>
        public In4HornetSawFramePartWrapper Provide(BeamAsPartProviderArgs item)
        {
            try
            {
                IParsedHost parsedHost = item.Frame;
                IParsedLayer layer = item.Layer;
                IParsedBeamWithCuts analyzedBeam = item.Beam;
                // Elements that classify as NotDefined get no board and fall through to the final
                // null return.
                CNCElementType cncType = HelperUtils.DefineCncElementType(analyzedBeam.ParsedBeam.E);
                if (cncType != CNCElementType.NotDefined)
                {
                    Element element = analyzedBeam.ParsedBeam.E;
                    CNCMarkingRule markingRule = parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.GetMarkingConfigForElementType(cncType);
                    Board board = new Board();


                    // The elevation and bottom outlines are computed separately, and each collects
                    // its own distinct points from the beam's cut faces.
                    board.ElevationView = CalculateFrontViewPointsForPart(parsedHost, layer, analyzedBeam);
                    board.BottomView = CalculateTopViewPointsForPart(parsedHost, layer, analyzedBeam);

                    // A board is produced only if both outlines have points; otherwise the method
                    // falls through and returns null.
                    if(CollectionUtils.IsNullOrEmptyIList(board.ElevationView) == false && CollectionUtils.IsNullOrEmptyIList(board.BottomView) == false) 
                    {
                        board.BoardGuid = element.UniqueId.ToLower();
                        board.Label = markingRule.GenerateMarkLabelName(element, "", _docH);
                        board.FamilyMemberName = markingRule.GenerateMemberTypeName(element, "0", _docH)?.Replace(" ", "");
                        // The member type id name is mapped to a numeric family member code by
                        // DefineFamilyTypeId, with 0 when nothing matches.
                        board.FamilyMember = DefineFamilyTypeId(markingRule.GenerateMemberTypeIdName(element,"0", _docH));

                        // Angles and bevels are always written as zero, so end cuts are carried
                        // only by the outline points.
                        board.StartAngle = 0.0;
                        board.EndAngle = 0.0;
                        board.StartBevel = 0.0;
                        board.EndBevel = 0.0;
                        // Thickness comes from B and width from the beam's D, each converted to
                        // decimal inches and rounded to two places.
                        double boardThickness = Math.Round(BeamUtils.GetB(element).ConvertToDecimalInchesFromApiWithRoundingSpecified(_docH.CurrentProjectDocument), 2);
                        double boardWidth = Math.Round(BeamUtils.GetBeamD(element).ConvertToDecimalInchesFromApiWithRoundingSpecified(_docH.CurrentProjectDocument), 2);
                        // Board feet are thickness times width times length in inches, divided by
                        // 144, e.g. 1.5 x 5.5 x 96 / 144 = 5.5.
                        board.BoardFeet = Math.Round(boardThickness * boardWidth * analyzedBeam.ParsedBeam.L_by_Solids.ConvertToDecimalInchesFromApiWithRoundingSpecified(_docH.CurrentProjectDocument) / 144.0, 2);
                        board.Material = new Material()
                        {
                            Description = markingRule.GenerateMaterialName(element, "0", _docH),
                            Grade = GetGrade(analyzedBeam.ParsedBeam.E as FamilyInstance),
                            Species = markingRule.GenerateSpeciesName(element, "", _docH),
                            Size = FormattableString.Invariant($"{boardThickness}x{boardWidth}"),
                            ActualThickness = boardThickness,
                            ActualWidth = boardWidth,
                            ActualLength = Math.Round(analyzedBeam.ParsedBeam.L_by_Solids.ConvertToDecimalInchesFromApiWithRoundingSpecified(_docH.CurrentProjectDocument),2)
                        };

        
                        
                        return new In4HornetSawFramePartWrapper(board, item);
                    }

                }
             
            }
            catch (Exception)
            {
                // Any failure in classification, geometry or naming ends in null instead of
                // propagating to the caller.
                return null;
 
            }
            return null;

        }
 
        /// <summary>
        /// Builds the bottom-view outline from four corner points found among the cut-face
        /// vertices. Each corner is picked by a pair of host plane normals (Right or Left combined
        /// with Front or Back). X is the distance to the Left plane and Y is the distance to the
        /// Front plane, both in inches rounded to two places.
        /// </summary>
        private List<Point> CalculateTopViewPointsForPart(IParsedHost parsedHost,
            IParsedLayer layer,
            IParsedBeamWithCuts analyzedBeam)
        {
            List<Point> points = new List<Point>();
            // Duplicate vertices shared by adjacent faces are removed before corner search.
            var distinctPoints = FaceInfo.CollectAllCutFacesPoints(analyzedBeam.ParsedBeam.Faces).GetDistinctPoints().ToList();
            // With no points the method returns an empty list, which makes Provide reject the
            // beam.
            if(CollectionUtils.IsNullOrEmptyIList(distinctPoints) == false)
            {
                var leftFrontBeamPoint = PointUtils.FindPoint(distinctPoints, parsedHost.BP.Right.Normal, parsedHost.BP.Front.Normal);
                var rightFrontBeamPoint = PointUtils.FindPoint(distinctPoints, parsedHost.BP.Left.Normal, parsedHost.BP.Front.Normal);
                var leftBackBeamPoint = PointUtils.FindPoint(distinctPoints, parsedHost.BP.Right.Normal, parsedHost.BP.Back.Normal);
                var rightBackBeamPoint = PointUtils.FindPoint(distinctPoints, parsedHost.BP.Left.Normal, parsedHost.BP.Back.Normal);
                
                List<XYZ> measurePoints = new List<XYZ>();
                // Output order is the Right+Front point, Right+Back, Left+Back, then Left+Front.
                measurePoints.Add(leftFrontBeamPoint);
                measurePoints.Add(leftBackBeamPoint);
                measurePoints.Add(rightBackBeamPoint);
                measurePoints.Add(rightFrontBeamPoint);

                foreach (var measurePoint in measurePoints)
                {
                    //left measure from framing cube
                    Point child = new Point();
                    child.X = measurePoint.DistanceTo(parsedHost.BP.Left);
                    // Converted from internal units to decimal inches, then rounded again to two
                    // places.
                    child.X = Math.Round(child.X.ConvertToDecimalInchesFromApiWithRoundingSpecified(_docH.CurrentProjectDocument), 2);
                    //front measure from framing cube
                    child.Y = measurePoint.DistanceTo(parsedHost.BP.Front, true, -1, 1);
                    child.Y = Math.Round(child.Y.ConvertToDecimalInchesFromApiWithRoundingSpecified(_docH.CurrentProjectDocument), 2);
                    points.Add(child);
                }


            }




            return points;
        }
        /// <summary>
        /// Builds the elevation outline the same way as the bottom view, but corners are picked by
        /// Right or Left combined with Top or Bottom normals, and Y is measured from the Bottom
        /// plane.
        /// </summary>
        private List<Point> CalculateFrontViewPointsForPart(IParsedHost parsedHost,
            IParsedLayer layer,
            IParsedBeamWithCuts analyzedBeam)
        {
            List<Point> points = new List<Point>();
            var distinctPoints = FaceInfo.CollectAllCutFacesPoints(analyzedBeam.ParsedBeam.Faces).GetDistinctPoints().ToList();
            if(CollectionUtils.IsNullOrEmptyIList(distinctPoints) == false)
            {
                XYZ topRightPanelCut = PointUtils.FindPoint(distinctPoints, parsedHost.BP.Right.Normal, parsedHost.BP.Top.Normal);
                XYZ topLeftPanelCut = PointUtils.FindPoint(distinctPoints, parsedHost.BP.Left.Normal, parsedHost.BP.Top.Normal);
                XYZ bottomRightPanelCut = PointUtils.FindPoint(distinctPoints, parsedHost.BP.Right.Normal, parsedHost.BP.Bottom.Normal);
                XYZ bottomLeftPanelCut = PointUtils.FindPoint(distinctPoints, parsedHost.BP.Left.Normal, parsedHost.BP.Bottom.Normal);
                //point order matters
                List<XYZ> measurePoints = new List<XYZ>();
                // Output order is Right+Top, Right+Bottom, Left+Bottom, then Left+Top.
                measurePoints.Add(topRightPanelCut); 
                measurePoints.Add(bottomRightPanelCut);
                measurePoints.Add(bottomLeftPanelCut);
                measurePoints.Add(topLeftPanelCut);



                foreach (var measurePoint in measurePoints)
                {
                    //left measure from framing cube
                    Point child = new Point();
                    child.X = measurePoint.DistanceTo(parsedHost.BP.Left);
                    child.X = Math.Round(child.X.ConvertToDecimalInchesFromApiWithRoundingSpecified(_docH.CurrentProjectDocument), 2);
                    //bottom measure from framing cube
                    child.Y = measurePoint.DistanceTo(parsedHost.BP.Bottom, true, 1, -1);
                    child.Y = Math.Round(child.Y.ConvertToDecimalInchesFromApiWithRoundingSpecified(_docH.CurrentProjectDocument), 2);
                    points.Add(child);
                }

            }
                


            return points;
        }
        /// <summary>
        /// Maps a member type name to a numeric family member code. Substring checks run first,
        /// then an exact match on a normalized form of the name; anything unmatched returns 0.
        /// </summary>
        private int DefineFamilyTypeId(string memeberTypeName)
        {
            int result = 0;
            try
            {
                // Any name containing "king" returns 10 before normalization, e.g. "King Stud" or
                // "Kingpost".
                if (memeberTypeName.ToLower().Contains("king"))
                {
                    return 10;
                }
                // Any name containing "block" returns 19; "blocking" always contains "block" as
                // well.
                if(memeberTypeName.ToLower().Contains("block")
                    || memeberTypeName.ToLower().Contains("blocking"))
                {
                    return 19;
                }
                // The name is trimmed, spaces and hyphens are removed and it is lowercased, e.g.
                // "Top-Plate" becomes "topplate" and yields 3, and "Sill Cripple" becomes
                // "sillcripple" and yields 17.
                switch (memeberTypeName.Trim().Replace(" ", "").Replace("-", "").ToLower())
                {
                    case "roughopening":
                        // Rough openings map to -1, the only negative code.
                        result = -1;
                        break;
                    case "header":
                        result = 5;
                        break;
                    case "stud":
                        result = 2;
                        break;
                    case "flatstud":
                        result = 6;
                        break;
                    case "windowsill":
                    case "sill":
                        result = 9;
                        break;
                    case "headercripple":
                    case "topcripple":
                        result = 16;
                        break;
                    case "sillcripple":
                    case "bottomcripple":
                        result = 17;
                        break;
                    case "bottomplate":
                        result = 1;
                        break;
                    case "topplate":
                        result = 3;
                        break;
                    case "verytopplate":
                        result = 4;
                        break;
                    case "subassembly":
                        result = 32;
                        break;
                    case "sheet":
                    case "panel":
                    case "clt":
                        result = 40;
                        break;
                    case "criticalstud":
                        result = 47;
                        break;
                    case "kingstud":
                        result = 10;
                        break;
                    case "trimmer":
                    case "jack":
                        result = 13;
                        break;
                    case "nog":
                    case "block":
                    case "blocking":
                        result = 19;
                        break;
                    // attachedwall and junction share code 70.
                    case "attachedwall":
                        result = 70;
                        break;
                    case "junction":
                        result = 70;
                        break;

                }

            }
            catch (System.Exception)
            {

            }
            // Returns 0 when no case matches, and also when the name is null, because ToLower then
            // throws and the catch leaves result at 0.
            return result;
        }
        /// <summary>
        /// Reads the "Material Grade" parameter from the member's structural material, or from its
        /// first element material, and returns "none" when the member is null or the value is
        /// blank.
        /// </summary>
        public string GetGrade(FamilyInstance member)
        {
            // exit if no member
            if (member == null)
            {
                return "none";
            }
            // first check structural material
            string grade = ParameterUtilsAc.GetParameterValueString(
                MaterialUtils.GetStructuralOrFirstElementMaterial(member), "Material Grade");

            // fall back if no value exists
            if (string.IsNullOrWhiteSpace(grade))
            {
                grade = "none";
            }

            return grade;
        }
    }
}
