/*
 * Turns cut descriptions that a geometry analyzer has already parsed from Revit framing elements
 * into BTLx processing records for CNC wood machining, and builds the text labels and layout
 * position lines that mark where members sit. CalculateCut switches on the cut type and hands each
 * cut to a creator method, which copies lengths converted to millimetres and angles converted to
 * degrees into the matching BTLx type; an exception yields null instead. The marking path starts
 * in AddPositionMarkings or CreateBeamLabelMarking: they pick a reference side from 1 to 4 out of
 * the host frame's marking configuration, turn it into a bounding plane, and place text relative
 * to that face's width. All conversions read the project document held by the DocumentContainer
 * passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.Btlx.DTOs;
using ElveVio.CncWood.BuisnessLogic.Service.CncDataFormats.Implementations.Btlx;
using ElveVio.CncWood.Exceptions;
using ElveVio.CncWood.ExporterConfiguration;
using ElveVio.CncWood.Service.Frame.LayeredFrame;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.CncWood.Utils;
using ElveVio.ElementExtentions;
using ElveVio.ElementExtentions.StorageClasses.CNC;
using ElveVio.ElementUtils.StorageClasses;
using ElveVio.Geometry;
using ElveVio.Geometry.Extensions;
using ElveVio.GeometryAnalyzer.Enums;
using ElveVio.GeometryAnalyzer.Geometry.BoundingBoxes.BoundingPlanes_And_BPSource;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations.PositionVectorsCalculators.PositionVectorsByFrameCorrection;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutHosting;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using ElveVio.GeometryAnalyzer.GeometryParsers.Cuts;
using ElveVio.GeometryAnalyzer.Models;
using ElveVio.GeometryAnalyzer.ValueObjects;
using ElveVio.Revit.FramingExtensions4D.Classes;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing;
using ElveVio.Revit.UnitUtilities;
using ElveVio.Utilities;
using ElveVio.Utilities.Extensions;
using BTLxXml;
using ElveVio.ElementExtentions.StorageClasses;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes.DovetailMortiseByDetail;
using ElveVio.GeometryAnalyzer.GeometryParsers.PartParsers;

namespace ElveVio.CncWood.Service.CncDataFormat.Implementations.Btlx
{
  /// <summary>
  /// Keeps no results between calls, only its two fields, so one instance can serve many elements.
  /// Some creators do change the cut objects handed to them, and the overlap step changes the marks
  /// it receives.
  /// </summary>
  public class BtlxCutsManager
  {
    /// <summary>
    /// Supplies the project document for every unit conversion and, in RecalculatePointBySheat, the
    /// document used for plane-based point mapping. It is set only in the constructor.
    /// </summary>
    private DocumentContainer _docH;
    /// <summary>
    /// Used only by GetTextReferenceSideInRegardsOfFrame. There it projects the beam's position
    /// vectors onto the host frame when no face is found from the frame vectors directly.
    /// </summary>
    private readonly BeamPositionVectorsByFrameRightAdjuster _beamPvByFrameAdjuster = new BeamPositionVectorsByFrameRightAdjuster();

    /// <summary>
    /// No check is made here. A null container only surfaces later, when a conversion reads
    /// CurrentProjectDocument from it.
    /// </summary>
    public BtlxCutsManager(DocumentContainer docH)
    {
      _docH = docH;
    }


    /// <summary>
    /// Dispatches one parsed cut to the creator for its BTLx processing. The cut is downcast with
    /// as, so a cut whose class does not match its Type value reaches the creator as null. The
    /// creator's own catch, or the catch here, then turns the failure into a null return, as
    /// happens for any type without a case. Callers must treat null as nothing to export.
    /// parsedHost is read only by the position-line case.
    /// </summary>
    public ProcessingBaseType CalculateCut(IParsedHost parsedHost, IParsedElement parsedElement, ICut cI)
    {
      try
      {
        switch (cI.Type)
        {
          case CutType.RipCut:
            return CreateLongitudinalRipOperation(parsedElement, cI as RipCut);
           
          // Straight cutterhead planing is exported as a profile front whose two radii are each
          // half the contour length.
          case CutType.StraightCutterheadPlaning:
            return CreateProfileContourOperation(parsedElement, cI as ProfileArchCotour);

          // Rectangular housings become pockets. Round and custom housings further down become
          // square mortises named Housing.
          case CutType.RectangularHousing:
            return CreatePocketFromHousing(parsedElement, cI as HousingCut);

          case CutType.CurvedRabet:
            return CreateArcCutOperation(parsedElement, cI as ArcCut);

          // Both log-corner types use the same cut class. The plain one reads the four lap
          // objects, while the detail one reads the numbered P parameters.
          case CutType.LogCornerHalfLapping:
            return CreateBlockHouseHalfLapCut(parsedElement, cI as BlockHouseHalfLapBTL);
          
          case CutType.LogCornerDetail:
            return CreateBlockHouseHalfLapCutByDetail(parsedElement, cI as BlockHouseHalfLapBTL);

          case CutType.MachineCut:
            return CreateSawCutOperation(parsedElement, cI as MachineOperation);

          case CutType.BirdMouthSimple:
            return CreateBirdsMouthCut(parsedElement, cI as BirdMouthSimple);

          // The three drill variants share one drilling record, and nothing in the output tells
          // them apart.
          case CutType.Drill:
          case CutType.SignatureDrill:
          case CutType.SimpleDrill:
            return CreateDrillCut(parsedElement, cI as DrillCut);

          case CutType.Seat:
          case CutType.CounterSunk:
            return CreateSeatCut(parsedElement, cI as SeatCut);

          case CutType.RoundHousing:
          case CutType.CustomHousing:
            return CreateHousing(parsedElement, cI as HousingCut);

          // Both rectangular machining types become a square mortise named Housing, built from a
          // RectHoleCut.
          case CutType.RectangularMachining:
          case CutType.RectangularMachining2:
            return CreateHousingRectHole(parsedElement, cI as RectHoleCut);

          // EndSlot and SlotByGeometry both read the cut as RectHoleCut and produce a plain Slot
          // with fixed 90 degree angles. Only EndSlotByGeometry uses the EndSlotCut overload,
          // which writes a Slot Front with orientation and start depth.
          case CutType.EndSlot:
            return CreateSlotCut(parsedElement, cI as RectHoleCut);

          case CutType.SlotByGeometry:
            return CreateSlotCut(parsedElement, cI as RectHoleCut);

          case CutType.EndSlotByGeometry:
            return CreateSlotCut(parsedElement, cI as EndSlotCut);

          case CutType.RoundCornerMortise:
          case CutType.SquareCornerMortise:
            return CreateMortiseCut(parsedElement, cI as MortiseCut);

          case CutType.TenonRound:
            return CreateTenonCut(parsedElement, cI as Tenon);

          // Longitudinal cuts are resolved in priority order. An alternative cut that is a RipCut
          // wins first. Next, a combined cut turns the pair into one ridge or valley record. Only
          // otherwise is a single longitudinal cut written.
          case CutType.Longitudinal:
            if ((cI as MachineOperation)?.AlternativeCut != null)
            {
              if (((cI as MachineOperation)?.AlternativeCut) is RipCut riPCut)
              {
                return CreateLongitudinalRipOperation(parsedElement, riPCut);
              }
            }
  
              if ((cI as MachineOperation)?.CombinedCut != null)
              {
                return CreateRidgeValleyCut(parsedElement, cI as MachineOperation);
              }

            return CreateLongitudinalCut(parsedElement ,cI as MachineOperation);

          case CutType.VCut:
            return CreateDoubleCut(parsedElement, cI as VCutOperation);

          // The two hip and valley birdsmouth types share a cut class. BirdMouthHipValley writes
          // 180 minus each edge angle under a valley name, and BirdMouthHipValley1 writes the
          // angles unchanged.
          case CutType.BirdMouthHipValley:
            return CreateValleyRafterBirdsmouth(parsedElement, cI as BirdMouthHipValley);

          case CutType.BirdMouthHipValley1:
            return CreateSlopingBirdsmouth(parsedElement, cI as BirdMouthHipValley);

          // Plain dovetail and notch mortises use the cone angle as given and CrossMeas for
          // StartY. The by-detail variant below halves the cone and uses DistanceFromReferenceSide
          // instead.
          case CutType.DovetailMortise:
          case CutType.NotchMortise:
            return CreateDovetailMortiseCLT(parsedElement, cI as DovetailMortise);

          case CutType.DovetailMortiseByDetail:
            return CreateDovetailMortise(parsedElement, cI as DovetailMortise);

          case CutType.DovetailTenonByDetail:
            return CreateDovetailTenonCut(parsedElement, cI as TenonFromDovetailMortiseDetail);

          // The two contour classes go to overloads of one method. Overload resolution uses the
          // static type of the cast, so even a null cast selects the matching overload.
          case CutType.FreeContour:
            return CreateSimpleFreeContourCut(parsedElement, cI as FreeContourCut);

          case CutType.ProfileContour:
            return CreateSimpleFreeContourCut(parsedElement, cI as ProfileContourCut);

          case CutType.ScarfSimple:
            return CreateSimpleScarfCut(parsedElement, cI as SimpleScarf);

          // This is the only case that needs parsedHost, which decides whether side positions are
          // projected onto another face.
          case CutType.GeometryCutPositions:
            return CreatePositionLinesLayoutMarkingOperation(parsedElement, (cI as LayoutPositionMarkCut),parsedHost);
        }
  
      }
      catch (Exception)
      {
      }
  
  
      // Reached for cut types without a case and after any exception thrown while dispatching.
      return null;
    }

    // Stride Longitudinal Cut
    private LongitudinalCutType CreateLongitudinalRipOperation(IParsedElement parsedElement, RipCut cI)
    {
      // Writes a rip along the whole beam: StartX is 0, the start is limited, and the end and
      // depth are not. Only the distance from the reference side, the depth and the inclination
      // (rounded to two decimals) vary with the cut.
      try
      {
        return new LongitudinalCutType()
        {
          Name = "Longitudinal Cut",
          ProcessingQuality = ProcessingQualityType.automatic,
          Process = BooleanType.yes,
          Priority = 0,
          Recess = RecessType.automatic,
          ReferencePlaneID = BtlxFormat.GetRederenceSide(cI.Position),
          StartX = 0,
          StartY = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromReferenceSide, _docH.CurrentProjectDocument),
          Depth = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.Depth, _docH.CurrentProjectDocument),
          EndLimited = BooleanType.no,
          StartLimited = BooleanType.yes,
          Inclination = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Angle, _docH.CurrentProjectDocument, 2),
          DepthLimited = BooleanType.no
        };
      }
      catch { }

      return null;
    }

    /// <summary>
    /// Builds one marking entry per marking info of the beam, pairing an optional position line
    /// with an optional text label. An entry is kept only if a position line could be built with
    /// non-negative StartX and Width. The print rules may afterwards drop the line while the label
    /// stays. When the element's CNC type has rules asking for it, overlapping labels on the same
    /// face are rotated at the end.
    /// </summary>
    public List<MarkingAndPositionLines> AddPositionMarkings(IParsedBeamWithCuts analyzedBeam, IParsedHost parsedHost, ComponentType memberType)
    {
      var markings = new List<MarkingAndPositionLines>();
      foreach (MarkingInfo mi in analyzedBeam.ParsedBeam.BeamMarkings())
      {
        // Uses the loop overload. That overload leaves StartX and Width untouched unless the loop
        // holds exactly two curves perpendicular to the beam axis.
        var positionLines = CreatePositionLinesLayoutMarkingOperation(analyzedBeam, mi.Position, mi.Loop, parsedHost);
        if (positionLines != null && DoubleUtilities.IsMoreOrEqual(positionLines.StartX, 0) && DoubleUtilities.IsMoreOrEqual(positionLines.Width, 0))
        {
          positionLines.MarkingInfo = mi;
          TextType textLabel = null;
          // A label is attempted if either the plate rules or the stud rules mark position
          // members. CreatePositionLayoutMarkingLabel then checks the rule for the specific member
          // and may still return null.
          if (parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.PlatesMarkingRules.CommonNamingRule.MarkPositionMembers ||
              parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.StudsMarkingRules.CommonNamingRule.MarkPositionMembers)
          {
            textLabel = CreatePositionLayoutMarkingLabel(analyzedBeam, mi, parsedHost, memberType);
          }

          // Studs, empty-usage members and MarkingPosition infos follow the stud print rule, and
          // every other member follows the plate rule. A disabled rule removes the line but keeps
          // the entry for its label.
          if (mi.Beam?.E?.IsStudByContainsOrEmptyUsage() == true || mi.MarkType == MarkingInfoType.MarkingPosition)
          {
            if (!parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.StudsMarkingRules.CommonNamingRule.PrintMembersPositions)
            {
              positionLines = null;
            }
          }
          else if (!parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.PlatesMarkingRules.CommonNamingRule.PrintMembersPositions)
          {
            positionLines = null;
          }
          // The position line is attached only when the marking lies on the bounding box. The
          // marking info travels with the entry so the overlap step can tell marks apart by UID.
          var markingLine = new MarkingAndPositionLines(mi.IsOnBounding ? positionLines : null, textLabel,mi);
          markings.Add(markingLine);
        }
      }
      if (!markings.IsNullOrEmptyIList())
      {
        // Elements whose CNC type is not defined keep their labels unmoved, since no rule set can
        // be looked up for them.
        var cncElementType = HelperUtils.DefineCncElementType(analyzedBeam.ParsedBeam.E);

        if (cncElementType != CNCElementType.NotDefined)
        {
          var rules = parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.GetMarkingConfigForElementType(cncElementType);
          // MoveOverlappingPositionMarks is read from the rules of this element's type, so plates,
          // studs and other types can each switch it separately.
          if (rules != null && rules.CommonNamingRule.MoveOverlappingPositionMarks)
          {
           markings = MoveOverlappingMarks(markings);
          }
        }
      }
      return markings;
    }

    /// <summary>
    /// Rotates labels that would run into each other. Marks are grouped by face and ordered by
    /// StartX. For each mark not yet moved, the text run is TextHeight times the character count of
    /// the first text line. For example, height 10 and text A12 give a run of 30, so a mark at 100
    /// reaches 130, and an unmoved mark starting at 120 on the same face overlaps it; both are
    /// rotated. Changes are made on the mark objects, and the input list is returned, also after an
    /// exception.
    /// </summary>
    private List<MarkingAndPositionLines> MoveOverlappingMarks(List<MarkingAndPositionLines> markings)
    {
      try
      {
        var result = new List<MarkingAndPositionLines>();
        var positionGrouping = markings.GroupBy(y => y.Mark.ReferencePlaneID);

        foreach (var group in positionGrouping)
        {
          // Only marks whose StartX falls inside the current mark's run are collected. So an
          // overlap with an earlier mark is found while that earlier mark is being processed.
          var groupMarks = group.ToList().OrderBy(x => x.Mark.StartX).ToList();
          foreach (var mark in groupMarks)
          {
            // Marks already rotated are skipped both as sources and as candidates, so each label
            // is rotated at most once per call.
            if (!mark.TextMoved)
            {
              var textLenghtInM = mark.Mark.TextHeight * mark.Mark.Text[0].Length;
              var endX = mark.Mark.StartX+ textLenghtInM;
              // The UID test keeps a mark out of its own overlap list.
              var overlappings = groupMarks.FindAll(otherMark =>  otherMark.TextMoved == false &&
                                                                  otherMark.Mi.UID != mark.Mi.UID &&
                                                                  DoubleUtilities.IsBetween(otherMark.Mark.StartX, mark.Mark.StartX, endX));
              if (!overlappings.IsNullOrEmptyIList())
              {
                mark.SetMarTextType(RotateAndAdjustTextHeight(mark.Mark));
                mark.TextMoved = true;
                foreach (var other in overlappings)
                {
                  other.SetMarTextType(RotateAndAdjustTextHeight(other.Mark));
                  other.TextMoved = true;
                }
              }
            }
          }
        }

        if (!result.IsNullOrEmptyIList())
        {
          return result;
        }
      }
      catch (Exception) { }

      return markings;
    }

    /// <summary>
    /// Turns a label to 90 degrees and shrinks it when its text run would not fit across the face.
    /// With a face width of 45, four characters and height 20, the run is 80, so the height becomes
    /// floor(45 / 4) - 1 = 10. A result below 1 is raised to 1. The label is changed in place and
    /// also returned for SetMarTextType.
    /// </summary>
    private TextType RotateAndAdjustTextHeight(TextType mark)
    {
      mark.RotatedAsOverllaping = true;
      mark.Angle = 90;
      var textLenghtInM = mark.TextHeight * mark.Text[0].Length;
      if (textLenghtInM.IsMoreOrEqual(mark.ReferenceSideCrossLenght))
      {
        // The minus one keeps the shrunken run strictly shorter than the face width, not just
        // equal to it.
        mark.TextHeight = Math.Floor(mark.ReferenceSideCrossLenght / mark.Text[0].Length) - 1;
        if (mark.TextHeight < 1)
        {
          mark.TextHeight = 1;
        }
      }
      
      return mark;
    }

    /// <summary>
    /// Builds a position line from a layout mark cut. Faces 2 and 4 may be redirected to face 1 or
    /// 3 when the plate or stud rules ask for left or right side positions to be projected. Plates
    /// and logs are tested before studs, so a member matching both follows the plate rule. StartX
    /// and Width come straight from the cut's distance and layout length. The line is always
    /// written at 90 degrees with StartY 0 and unlimited length.
    /// </summary>
    public MarkingType CreatePositionLinesLayoutMarkingOperation(IParsedElement parsedBeam, LayoutPositionMarkCut cut, IParsedHost parsedHost)
    {
      var result = new MarkingType();
      result.ReferencePlaneID = BtlxFormat.GetRederenceSide(cut.Position);
      result.Name = "MARKING";

      // Only faces 2 and 4 are ever redirected: 4 uses the left-side rule and 2 the right-side
      // rule. The target is 1 when the configured side is FenceSideOp, and 3 for any other value.
      if (result.ReferencePlaneID == 2 || result.ReferencePlaneID == 4)
      {
        if (TotalFrameHelperUtils.IsPlateByContains(parsedBeam?.E) || parsedBeam?.E.IsLog() == true)
        {
          if (result.ReferencePlaneID == 4 && parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.PlatesMarkingRules.CommonNamingRule.ProjectMembersLeftSidePositionsToSide)
          {
            result.ReferencePlaneID = parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.PlatesMarkingRules.CommonNamingRule.MembersLeftPositionsProjectedToSide == LayoutMarkingSideEnum.FenceSideOp ? 1u : 3;
          }
          else if (result.ReferencePlaneID == 2 && parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.PlatesMarkingRules.CommonNamingRule.ProjectMembersRightSidePositionsToSide)
          {
            result.ReferencePlaneID = parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.PlatesMarkingRules.CommonNamingRule.MembersRightPositionsProjectedToSide == LayoutMarkingSideEnum.FenceSideOp ? 1u : 3;
          }
        }
        else if (TotalFrameHelperUtils.IsStudByContainsOrEmptyUsage(parsedBeam?.E))
        {
          if (result.ReferencePlaneID == 4 && parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.StudsMarkingRules.CommonNamingRule.ProjectMembersLeftSidePositionsToSide)
          {
            result.ReferencePlaneID = parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.StudsMarkingRules.CommonNamingRule.MembersLeftPositionsProjectedToSide == LayoutMarkingSideEnum.FenceSideOp ? 1u : 3;
          }
          else if (result.ReferencePlaneID == 2 && parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.StudsMarkingRules.CommonNamingRule.ProjectMembersRightSidePositionsToSide)
          {
            result.ReferencePlaneID = parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.StudsMarkingRules.CommonNamingRule.MembersRightPositionsProjectedToSide == LayoutMarkingSideEnum.FenceSideOp ? 1u : 3;
          }
        }
      }

      result.StartX = MyUnit.ConvertToMillimetersFromApiWithRounding(cut.DistanceFromStart1, _docH.CurrentProjectDocument);
      result.StartY = 0;
      result.Angle = 90;
      result.Length = 0;
      result.LengthLimited = BooleanType.no;
      result.Width = MyUnit.ConvertToMillimetersFromApiWithRounding(cut.LayoutLength, _docH.CurrentProjectDocument);
      result.ProcessingQuality = ProcessingQualityType.automatic;
      return result;
    }

    public MarkingType CreatePositionLinesLayoutMarkingOperation(IParsedBeamWithCuts parsedBeam, CutPosition position, List<Curve> faceCurves,IParsedHost parsedHost)
    {
      var result = new MarkingType();
      result.ReferencePlaneID = BtlxFormat.GetRederenceSide(position);
      result.Name = "MARKING";
      if (!faceCurves.IsNullOrEmptyIList())
      {
        var perpendiculars = faceCurves.FindAll(x => x.IsLinesPerpendicular(parsedBeam.ParsedBeam.LC_by_Solids));
        if (!perpendiculars.IsNullOrEmptyIList() && perpendiculars.Count == 2)
        {
          // Same face redirection as the cut overload, applied only once a usable pair of curves
          // has been found.
          if (result.ReferencePlaneID == 2 || result.ReferencePlaneID == 4)
          {
            if (TotalFrameHelperUtils.IsPlateByContains(parsedBeam.ParsedBeam?.E) || parsedBeam.ParsedBeam?.E.IsLog() == true)
            {
              if (result.ReferencePlaneID == 4 && parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.PlatesMarkingRules.CommonNamingRule.ProjectMembersLeftSidePositionsToSide)
              {
                result.ReferencePlaneID = parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.PlatesMarkingRules.CommonNamingRule.MembersLeftPositionsProjectedToSide == LayoutMarkingSideEnum.FenceSideOp ? 1u : 3;
              }
              else if (result.ReferencePlaneID == 2 && parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.PlatesMarkingRules.CommonNamingRule.ProjectMembersRightSidePositionsToSide)
              {
                result.ReferencePlaneID = parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.PlatesMarkingRules.CommonNamingRule.MembersRightPositionsProjectedToSide == LayoutMarkingSideEnum.FenceSideOp ? 1u : 3;
              }
            }
            else if (TotalFrameHelperUtils.IsStudByContainsOrEmptyUsage(parsedBeam.ParsedBeam?.E))
            {
              if (result.ReferencePlaneID == 4 && parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.StudsMarkingRules.CommonNamingRule.ProjectMembersLeftSidePositionsToSide)
              {
                result.ReferencePlaneID = parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.StudsMarkingRules.CommonNamingRule.MembersLeftPositionsProjectedToSide == LayoutMarkingSideEnum.FenceSideOp ? 1u : 3;
              }
              else if (result.ReferencePlaneID == 2 && parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.StudsMarkingRules.CommonNamingRule.ProjectMembersRightSidePositionsToSide)
              {
                result.ReferencePlaneID = parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.StudsMarkingRules.CommonNamingRule.MembersRightPositionsProjectedToSide == LayoutMarkingSideEnum.FenceSideOp ? 1u : 3;
              }
            }
          }
          
          // After ordering along the location line direction, FirstOrDefault is the curve that
          // comes first along the beam, and StartX is measured to it.
          perpendiculars = perpendiculars.OrderCurvesByDirection(parsedBeam.ParsedBeam.LoctionLineDirection());
          result.StartX = MyUnit.ConvertToMillimetersFromApiWithRounding(perpendiculars.FirstOrDefault().DistanceFromStart(parsedBeam.ParsedBeam.BP), _docH.CurrentProjectDocument);
          result.StartY = 0;
          result.Angle = 90;
          result.Length = 0;
          result.LengthLimited = BooleanType.no;
          var width = perpendiculars.FirstOrDefault().GetDistanceBetweenParallelLines(perpendiculars.LastOrDefault());

          result.Width = MyUnit.ConvertToMillimetersFromApiWithRounding(width, _docH.CurrentProjectDocument);
       
          result.ProcessingQuality = ProcessingQualityType.automatic;
       
        }
      }

      return result;
    }

    /// <summary>
    /// Builds the text label that names a member at a marking position. It needs the same pair of
    /// perpendicular loop curves as the position line. The label's StartX is the distance of the
    /// first curve's midpoint from the beam's start plane. StartY is either 0 or the full width of
    /// the labelled face, depending on the marking position and the face. Returns null when the
    /// pair is missing or no naming rule yields a name.
    /// </summary>
    public TextType CreatePositionLayoutMarkingLabel(IParsedBeamWithCuts parsedBeam, MarkingInfo mi, IParsedHost parsedHost, ComponentType memberType )
    {
      var perpendiculars = mi.Loop.FindAll(x => x.IsLinesPerpendicular(parsedBeam.ParsedBeam.LC_by_Solids));
      if (!perpendiculars.IsNullOrEmptyIList() && perpendiculars.Count == 2)
      {
        perpendiculars = perpendiculars.OrderCurvesByDirection(parsedBeam.ParsedBeam.LoctionLineDirection());
        // Studs, empty-usage members and MarkingPosition infos take the stud side setting, and all
        // others take the plate side setting.
        var side = mi.Beam?.E?.IsStudByContainsOrEmptyUsage() == true || mi.MarkType == MarkingInfoType.MarkingPosition ? 
                                                                                   parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.StudsMarkingRules.CommonNamingRule.MarkPositionSide : 
                                                                                   parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.PlatesMarkingRules.CommonNamingRule.MarkPositionSide;

        Plane positionPlane = null;
        // The element-vector side is computed first so positionPlane is set even when the
        // frame-oriented call below finds no plane and leaves it unchanged.
        var referenceSide = GetTextReferenceSideByElementPv(parsedHost, parsedBeam.ParsedBeam, side, ref positionPlane, mi, memberType);
        if (parsedHost.Frame.FrameAnalyzerConfig.ExportConfig.MarkingOrientationBy == MarkingOrientationType.Host)
        {
          referenceSide = GetTextReferenceSideInRegardsOfFrame(parsedHost, parsedBeam.ParsedBeam, side, ref positionPlane, mi, memberType);
        }

        var core = perpendiculars.FirstOrDefault().GetMiddlePointOfCurve();
        // Measured from the start plane of the bounding planes, not from the start of the location
        // curve.
        var p = core.DistanceFromStart(parsedBeam.ParsedBeam.BP.StartPlaneForDistance);

        Plane left = null, right = null;
        parsedBeam.ParsedBeam.BP.FindLeftRightSidePlanesForCutPossition(positionPlane, ref left, ref right);
        // Width of the labelled face across the beam, in API units. It feeds StartY here and, once
        // converted, the label's cross length, which is used when rotated text is shrunk.
        var sheatCross = left.DistanceTo(right);
        // Fence side and top side markings put the text at the far edge of the face and all others
        // at 0; on face 3 the choice is reversed. For a face 0.3 wide, a fence side marking on
        // face 1 gets 0.3 and on face 3 gets 0.
        var distFromSheat = mi.Position == CutPosition.FenceSide || mi.Position == CutPosition.TopSide ? sheatCross : 0;
        if (referenceSide == 3)
        {
          distFromSheat = mi.Position == CutPosition.FenceSide || mi.Position == CutPosition.TopSide ? 0 : sheatCross;
        }

        // An offset that would place the anchor outside the beam's bounding planes is set back to
        // 0, which keeps the label on the element.
        if (distFromSheat.IsMoreAndNotEqual(0))
        {
          var positionLayoutAnchor = core + left.Normal * distFromSheat;
          if (!parsedBeam.ParsedBeam.BP.IsPointInside(positionLayoutAnchor))
          {
            distFromSheat = 0;
          }
        }

        // Chosen by the same conditions as the offset: bottom where the offset was the face width,
        // top where it was 0. It is not revised when the inside check has reset the offset.
        var alignmentVertical = mi.Position == CutPosition.FenceSide || mi.Position == CutPosition.TopSide ? BTLxXml.AlignmentVerticalType.bottom : BTLxXml.AlignmentVerticalType.top;
        if (referenceSide == 3)
        {
          alignmentVertical = mi.Position == CutPosition.FenceSide || mi.Position == CutPosition.TopSide ? BTLxXml.AlignmentVerticalType.top : BTLxXml.AlignmentVerticalType.bottom;
        }

        // Names are sourced in priority order: the part number of the marking detail element for
        // MarkingPosition infos, then the plate rule for plates and logs, then the stud rule for
        // studs. Only the last two set rules. A detail-element name therefore uses the default
        // height and leaves the BTL position fields unset.
        string positionName = "";
        CNCMarkingRule rules = null;
        if (mi.MarkType == MarkingInfoType.MarkingPosition && parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.StudsMarkingRules.CommonNamingRule.MarkPositionMembers)
        {
          positionName = mi.MarkingDetailElement.GetCNCPartNumber();
        }
        else if ((mi.Beam?.E?.IsPlateByContains() == true || mi.Beam?.E?.IsLog() == true) &&
                 parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.PlatesMarkingRules.CommonNamingRule.MarkPositionMembers)
        {
          positionName = parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.PlatesMarkingRules.GeneratePositionName(mi.Beam?.E);
          rules = parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.PlatesMarkingRules;
        }
        else if (mi.Beam?.E?.IsStudByContainsOrEmptyUsage() == true && parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.StudsMarkingRules.CommonNamingRule.MarkPositionMembers)
        {
          positionName = parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.StudsMarkingRules.GeneratePositionName(mi.Beam?.E);
          rules = parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.StudsMarkingRules;
        }
        if (!string.IsNullOrWhiteSpace(positionName))
        {
          // A rule's HeightOfText replaces the default size. A height of 0 from the rule makes
          // CreateTextType switch to automatic height.
          var textLabel = CreateTextType(p, distFromSheat, referenceSide, positionName, BTLxXml.AlignmentHorizontalType.left, 
                                                                             alignmentVertical, BTLxXml.AlignmentHorizontalType.left, 
                                                                             rules != null ? rules.PositionNamingRule.TextPositioningRule.HeightOfText : 0.0656167979002625);
          if (rules != null)
          {
            textLabel.TextYesNo = (BtlMarkingYesNo)rules.PositionNamingRule.TextPositioningRule.TextYesNoBtl;
            textLabel.VerticalPosition = (BtlMarkingVerticalPosition)rules.PositionNamingRule.TextPositioningRule.VerticalPositionBtl;
            textLabel.HorizontalPosition = (BtlMarkingHorizontalPosition)rules.PositionNamingRule.TextPositioningRule.HorizontalPositionBtl;
          }
          textLabel.ReferenceSideCrossLenght = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(sheatCross, _docH.CurrentProjectDocument);
          CorrectHorizontalAllignment(parsedBeam.ParsedBeam, textLabel);

          // The quadrangle height is added only when the face the left plane's normal points to is
          // not the marking's own position.
          if (parsedBeam.ParsedBeam.BP.FindPositionByNormal(left.Normal) != mi.Position)
          {
            AssignQuadrangleValue(parsedBeam.ParsedBeam, textLabel);
          }
          return textLabel;
        }
        
      }

      return null;
    }
    
    /// <summary>
    /// Chooses the rule set for a member's own label: plates and logs first, then studs that are
    /// not details, then details. A plate whose rule has MarkMembers off still falls through to the
    /// stud and detail checks. Returns null when no rule applies, when the marking configuration is
    /// missing, or when anything throws.
    /// </summary>
    public List<TextType> CreateBeamLabelMarking(IParsedBeam beamM, ComponentType memberType, IParsedHost parsedHost)
    {
      try
      {
        if (parsedHost.Frame.FrameAnalyzerConfig?.MarkingConfig != null)
        {
          if (beamM.E.IsPlateByContains() || beamM.E.IsLog() == true)
          {
            if (parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.PlatesMarkingRules.CommonNamingRule.MarkMembers)
            {
              return CreateBeamLabelMarking(beamM, parsedHost, parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.PlatesMarkingRules, memberType);
            }
          }

          if (!beamM.E.IsDetail() && beamM.E.IsStudByContainsOrEmptyUsage() && parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.StudsMarkingRules.CommonNamingRule.MarkMembers)
          {
            return CreateBeamLabelMarking(beamM, parsedHost, parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.StudsMarkingRules, memberType);
          }

          if (beamM.E.IsDetail() && parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.WoodenDetailsMarkingRules.CommonNamingRule.MarkMembers)
          {
            return CreateBeamLabelMarking(beamM, parsedHost, parsedHost.Frame.FrameAnalyzerConfig.MarkingConfig.WoodenDetailsMarkingRules, memberType);
          }
        }
      }
      catch{}
 
      return null;
    }

    /// <summary>
    /// Builds the member label from a rule set, returning null on an empty generated name. When the
    /// face is narrower than offset plus text height, the text takes the whole width and the offset
    /// drops to 0. For example, a face 0.3 wide with offset 0.2 and height 0.15 needs 0.35, so
    /// height becomes 0.3 and offset 0. StartX is the rule's TextPositionOffset, and the text is
    /// centred vertically. Exceptions here reach the caller; the dispatching overload catches them.
    /// </summary>
    public List<TextType> CreateBeamLabelMarking(IParsedBeam beamM, IParsedHost parsedHost, CNCMarkingRule rules, ComponentType memberType)
    {
      var positionName = rules.GenerateMarkName(beamM.E);
      if (!string.IsNullOrWhiteSpace(positionName))
      {
        Plane positionPlane = null;
        // Same two-step side choice as the position label: element vectors first, replaced by the
        // frame orientation when the export config asks for Host.
        var referenceSide = GetTextReferenceSideByElementPv(parsedHost, beamM, rules.CommonNamingRule.MarkingSide, ref positionPlane, null, memberType);
        if (parsedHost.Frame.FrameAnalyzerConfig.ExportConfig.MarkingOrientationBy == MarkingOrientationType.Host)
        {
          referenceSide = GetTextReferenceSideInRegardsOfFrame(parsedHost, beamM, rules.CommonNamingRule.MarkingSide, ref positionPlane, null, memberType);
        }

        var textHeight = rules.MarkNamingRule.TextPositioningRule.HeightOfText;
        var offset = rules.MarkNamingRule.TextPositioningRule.TextCrossMeasOffset;

        Plane left = null, right = null;
        beamM.BP.FindLeftRightSidePlanesForCutPossition(positionPlane, ref left, ref right);
        var sheatCross = left.DistanceTo(right);
        if (sheatCross < offset + textHeight)
        {
          textHeight = sheatCross;
          offset = 0;
        }
        var textLabel = CreateTextType(rules.MarkNamingRule.TextPositioningRule.TextPositionOffset, offset, referenceSide, positionName, BTLxXml.AlignmentHorizontalType.left, BTLxXml.AlignmentVerticalType.center, BTLxXml.AlignmentHorizontalType.left, textHeight);
        textLabel.TextYesNo = (BtlMarkingYesNo)rules.MarkNamingRule.TextPositioningRule.TextYesNoBtl;
        textLabel.VerticalPosition = (BtlMarkingVerticalPosition)rules.MarkNamingRule.TextPositioningRule.VerticalPositionBtl;
        textLabel.HorizontalPosition = (BtlMarkingHorizontalPosition)rules.MarkNamingRule.TextPositioningRule.HorizontalPositionBtl;

        if (textLabel != null)
        {
          CorrectHorizontalAllignment(beamM, textLabel);
          AssignQuadrangleValue(beamM, textLabel);
          return new List<TextType> { textLabel };
        }
      }

      return null;
    }

    /// <summary>
    /// Entry point for CLT panel labels. Returns null unless the CLT rules exist and mark members,
    /// and turns any exception into null.
    /// </summary>
    public List<TextType> CreateCltPanelLabelMarking(IParsedSheat sheatM, FrameAnalyzerConfiguration frameAnalyzerConfig)
    {
      try
      {
        if (frameAnalyzerConfig?.MarkingConfig?.CltPanelsMarkingRules != null)
        {
          if (frameAnalyzerConfig?.MarkingConfig?.CltPanelsMarkingRules?.CommonNamingRule?.MarkMembers == true)
          {
            return CreateCltPanelLabelMarking(sheatM, frameAnalyzerConfig.MarkingConfig.CltPanelsMarkingRules);
          }
        }
      }
      catch { }

      return null;
    }

    /// <summary>
    /// Unlike beam labels, CLT labels take the side straight from MarkingSide without looking at
    /// element or frame vectors. They use offset 0 across the face and the default font size, and
    /// set no BTL position fields.
    /// </summary>
    public List<TextType> CreateCltPanelLabelMarking(IParsedSheat parsedSheat, CNCMarkingRule rules)
    {
      var positionName = rules.GenerateMarkName(parsedSheat.E);
      if (!string.IsNullOrWhiteSpace(positionName))
      {
        Plane positionPlane = null;
        var referenceSide = GetTextReferenceSide(parsedSheat, rules.CommonNamingRule.MarkingSide, ref positionPlane);
        var textLabel = CreateTextType(rules.MarkNamingRule.TextPositioningRule.TextPositionOffset, 0, referenceSide, positionName, BTLxXml.AlignmentHorizontalType.left, BTLxXml.AlignmentVerticalType.center, BTLxXml.AlignmentHorizontalType.left);
        if (textLabel != null)
        {
          return new List<TextType> { textLabel };
        }
      }

      return null;
    }

    /// <summary>
    /// Maps a marking side to the element's bounding plane and its BTLx reference side ID: fence
    /// side 3, opposite fence side 1, top 4, table 2. Any other enum value, such as the projected
    /// modes, keeps table side and 2.
    /// </summary>
    public uint GetTextReferenceSide(IParsedElement beamM, LayoutMarkingSideEnum markingSide, ref Plane positionPlane)
    {
      positionPlane = beamM.BP.TableSide;
      uint result = 2;
      switch (markingSide)
      {
        case LayoutMarkingSideEnum.FenceSide:
          positionPlane = beamM.BP.FenceSide;
          result = 3;
          break;
        case LayoutMarkingSideEnum.FenceSideOp:
          positionPlane = beamM.BP.FenceSideOp;
          result = 1;
          break;
        case LayoutMarkingSideEnum.TopSide:
          positionPlane = beamM.BP.TopSide;
          result = 4;
          break;
        case LayoutMarkingSideEnum.TableSide:
          positionPlane = beamM.BP.TableSide;
          result = 2;
          break;
      }

      return result;
    }
    
    /// <summary>
    /// Finds the reference side by matching normals between the beam's main bounding planes and the
    /// planes built from the element's own position vectors. For the four fixed sides, it reports
    /// the ID of the element-vector plane whose normal equals the requested beam face. When none
    /// matches, it falls back to the beam face itself. The projected modes take the side from the
    /// marking position or, for members without markings, from the frame's bottom-to-top vector.
    /// </summary>
    public uint GetTextReferenceSideByElementPv(IParsedHost parsedHost, IParsedElement beamM, LayoutMarkingSideEnum markingSide, ref Plane positionPlane, MarkingInfo mi, ComponentType memberType)
    {
      positionPlane = beamM.BP.TableSide;
      uint result = 2;
      // An exception keeps whatever result and plane were set before it, starting from table side
      // and 2.
      try
      {
        switch (markingSide)
        {
          case LayoutMarkingSideEnum.FenceSide:
            result = GetTextReferenceSideByElementPv(beamM.BpByElementPv, beamM.BP.FenceSide.Normal, ref positionPlane);
            if (result == 0)
            {
              positionPlane = beamM.BP.FenceSide;
              result = 3;
            }
            break;
          case LayoutMarkingSideEnum.FenceSideOp:
            result = GetTextReferenceSideByElementPv(beamM.BpByElementPv, beamM.BP.FenceSideOp.Normal, ref positionPlane);
            if (result == 0)
            {
              positionPlane = beamM.BP.FenceSideOp;
              result = 1;
            }
            break;
          case LayoutMarkingSideEnum.TopSide:
            result = GetTextReferenceSideByElementPv(beamM.BpByElementPv, beamM.BP.TopSide.Normal, ref positionPlane);
            if (result == 0)
            {
              positionPlane = beamM.BP.TopSide;
              result = 4;
            }
            break;
          case LayoutMarkingSideEnum.TableSide:
            result = GetTextReferenceSideByElementPv(beamM.BpByElementPv, beamM.BP.TableSide.Normal, ref positionPlane);
            if (result == 0)
            {
              positionPlane = beamM.BP.TableSide;
              result = 2;
            }
            break;
          case LayoutMarkingSideEnum.CutPositionProjectedToSide:
            // Without marking info, this mode keeps the table side and 2 set at the top.
            if (mi != null)
            {
              result = BtlxFormat.GetRederenceSide(mi.Position);
              positionPlane = GetTextReferenceSidePlane(beamM, result);
            }
            break;
          case LayoutMarkingSideEnum.ElementPositionProjectedToSide:
            var markings = beamM.BeamMarkings();
            if (!markings.IsNullOrEmptyIList())
            {
              // Takes the most frequent marking position: groups are ordered by size and the last
              // is taken, so three TopSide and two FenceSide markings give the top side. Because
              // OrderBy is stable, a tie goes to the group whose first marking appears latest.
              var markingPosition = markings.GroupBy(x => x.Position).OrderBy(y => y.Count()).Last().FirstOrDefault().Position;
              result = BtlxFormat.GetRederenceSide(markingPosition);
              positionPlane = GetTextReferenceSidePlane(beamM, result);
            }
            else
            {
              // Bottom plates are labelled on the face whose element normal points up the frame,
              // and top plates on the face pointing down. If no face matches, the result is 0 and
              // the plane stays table side.
              switch (memberType)
              {
                case ComponentType.BottomPlate:
                  result = GetTextReferenceSideByElementPv(beamM.BpByElementPv, parsedHost.FrameVectors.BottomToTop , ref positionPlane);
                  break;
                case ComponentType.TopPlate:
                  result = GetTextReferenceSideByElementPv(beamM.BpByElementPv, parsedHost.FrameVectors.BottomToTop.Negate(), ref positionPlane);
                  break;
                default:
                  positionPlane = beamM.BP.TableSide;
                  result = 2;
                  break;
              }
            }
           
            break;
        }
      }
      catch (Exception) { }

      return result;
    }

    /// <summary>
    /// Checks the element-vector planes in the fixed order fence side, opposite fence side, top,
    /// table, and returns the first whose normal equals the given one. A result of 0 means no match
    /// or an exception, and in that case positionPlane is not changed.
    /// </summary>
    private uint GetTextReferenceSideByElementPv(BoundingPlanes elementBp, XYZ normal, ref Plane positionPlane)
    {
      uint result = 0;
      try
      {
        if (elementBp.FenceSide.Normal.AreEqual(normal))
        {
          positionPlane = elementBp.FenceSide;
          result = 3;
        }
        else if (elementBp.FenceSideOp.Normal.AreEqual(normal))
        {
          positionPlane = elementBp.FenceSideOp;
          result = 1;
        }
        else if (elementBp.TopSide.Normal.AreEqual(normal))
        {
          positionPlane = elementBp.TopSide;
          result = 4;
        }
        else if (elementBp.TableSide.Normal.AreEqual(normal))
        {
          positionPlane = elementBp.TableSide;
          result = 2;
        }
      }
      catch (Exception)
      {
        result = 0;
      }

      return result;
    }

    /// <summary>
    /// Inverse of the side ID mapping. Any ID other than 1 to 4, including 0, gives null.
    /// </summary>
    public Plane GetTextReferenceSidePlane(IParsedElement beamM, uint refId)
    {
      Plane positionPlane = null;
      switch (refId)
      {
        case 3:
          positionPlane = beamM.BP.FenceSide;
          break;
        case 1:
          positionPlane = beamM.BP.FenceSideOp;
          break;
        case 4:
          positionPlane = beamM.BP.TopSide;
          break;
        case 2:
          positionPlane = beamM.BP.TableSide;
          break;
      }

      return positionPlane;
    }

    /// <summary>
    /// Chooses the reference side relative to the host frame rather than the element. Each fixed
    /// side first looks for a beam face whose normal is the frame vector. Top and table then try
    /// the frame's left-to-right vector, and every side finally tries the beam's position vectors
    /// adjusted to the frame. A found plane becomes positionPlane, and the ID is recomputed from
    /// its face, so the preset value only survives when that face's position is unknown. With no
    /// plane, positionPlane keeps the caller's value.
    /// </summary>
    public uint GetTextReferenceSideInRegardsOfFrame(IParsedHost parsedHost, IParsedElement beamM, LayoutMarkingSideEnum markingSide, ref Plane positionPlane, MarkingInfo mi, ComponentType memberType)
    {
      uint result = 2;
      // Computed on every call, even when the frame vectors alone decide the side.
      var projectedPv = _beamPvByFrameAdjuster.Provide(new PositionVectorsByFrameAdjusterArgs(parsedHost.FrameVectors, parsedHost.BP, beamM.E, beamM.PV.Clone()));
      Plane plane = null;
      var position = CutPosition.Unknown;
      switch (markingSide)
      {
        case LayoutMarkingSideEnum.FenceSide:
          result = 3;
          plane = beamM.BP.FindPlaneByNormal(parsedHost.FrameVectors.Normal);
          if (plane == null)
          {
            plane = beamM.BP.FindPlaneByNormal(projectedPv.FenceSide);
          }
          break;
        case LayoutMarkingSideEnum.FenceSideOp:
          result = 1;
          plane = beamM.BP.FindPlaneByNormal(parsedHost.FrameVectors.Normal.Negate());
          if (plane == null)
          {
            plane = beamM.BP.FindPlaneByNormal(projectedPv.FenceSideOp);
          }

          break;
        case LayoutMarkingSideEnum.TopSide:
          result = 4;
          plane = beamM.BP.FindPlaneByNormal(parsedHost.FrameVectors.BottomToTop);
          if (plane == null)
          {
            // Top falls back to the face against the frame's left-to-right direction, and table to
            // the face along it, before the adjusted vectors are tried.
            plane = beamM.BP.FindPlaneByNormal(parsedHost.FrameVectors.LeftToRight.Negate());
            if (plane == null)
            {
              plane = beamM.BP.FindPlaneByNormal(projectedPv.TopSide);
            }
          }
          break;
        case LayoutMarkingSideEnum.TableSide:
          result = 2;
          plane = beamM.BP.FindPlaneByNormal(parsedHost.FrameVectors.BottomToTop.Negate());
          if (plane == null)
          {
            plane = beamM.BP.FindPlaneByNormal(parsedHost.FrameVectors.LeftToRight);
            if (plane == null)
            {
              plane = beamM.BP.FindPlaneByNormal(projectedPv.TableSide);
            }
          }

          break;
        case LayoutMarkingSideEnum.CutPositionProjectedToSide:
          if (mi != null)
          {
            result = BtlxFormat.GetRederenceSide(mi.Position);
            plane = GetTextReferenceSidePlane(beamM, result);
          }
          else
          {
            plane = beamM.BP.TableSide;
            result = 2;
          }
          break;
        // With markings, this branch sets positionPlane directly and leaves plane null. The ID
        // from the marking position is therefore returned without being recomputed.
        case LayoutMarkingSideEnum.ElementPositionProjectedToSide:
          var markings = beamM.BeamMarkings();
          if (!markings.IsNullOrEmptyIList())
          {
            var markingPosition = markings.GroupBy(x => x.Position).OrderBy(y => y.Count()).Last().FirstOrDefault().Position;
            result = BtlxFormat.GetRederenceSide(markingPosition);
            positionPlane = GetTextReferenceSidePlane(beamM, result);
          }
          else
          {
            switch (memberType)
            {
              // Without markings, plates use the element-vector lookup writing into plane. A match
              // is then recomputed against the beam's own faces below.
              case ComponentType.BottomPlate:
                result = GetTextReferenceSideByElementPv(beamM.BpByElementPv, parsedHost.FrameVectors.BottomToTop, ref plane);
                break;
              case ComponentType.TopPlate:
                result = GetTextReferenceSideByElementPv(beamM.BpByElementPv, parsedHost.FrameVectors.BottomToTop.Negate(), ref plane);
                break;
              default:
                plane = beamM.BP.TableSide;
                result = 2;
                break;
            }
          }

          break;
      }

      if (plane != null)
      {
        positionPlane = plane;
        position = beamM.BP.FindPositionByNormal(plane.Normal);
        if (position != CutPosition.Unknown)
        {
          result = BtlxFormat.GetRederenceSide(position);
        }
      }

      return result;
    }

    /// <summary>
    /// Creates a BTLx text record on one face. Length and cross measures and the font size arrive
    /// in API units and are converted to millimetres. A font size of 0 switches on automatic text
    /// height, while TextHeight is written as the converted 0. The text is stored as a single-line
    /// list, which the overlap code reads through Text[0].
    /// </summary>
    public TextType CreateTextType(double lengthMeas, double crossMeas, uint referenceSide, string text, BTLxXml.AlignmentHorizontalType alignmentHorizontal, BTLxXml.AlignmentVerticalType alignmentVertical, BTLxXml.AlignmentHorizontalType alignmentHorizontalMultiline = BTLxXml.AlignmentHorizontalType.left, double fontSize = 0.0656167979002625)
    {
      var result = new TextType();
      result.Name = "Text";
      result.Process = BooleanType.yes;
      result.ProcessingQuality = ProcessingQualityType.automatic;
      result.ReferencePlaneID = referenceSide;
      result.Text = new List<string> { text };
      result.StartX = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(lengthMeas, _docH.CurrentProjectDocument);
      result.StartY = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(crossMeas, _docH.CurrentProjectDocument);
      result.TextHeight = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(fontSize, _docH.CurrentProjectDocument);
      if (DoubleUtilities.IsDoublesEqual(fontSize, 0))
      {
        result.TextHeightAuto = BooleanType.yes;
      }
      result.AlignmentHorizontal = alignmentHorizontal;
      result.AlignmentVertical = alignmentVertical;
      result.AlignmentMultiline = alignmentHorizontalMultiline;
      return result;
    }


    /// <summary>
    /// Writes an end cut as a jack rafter cut. An unknown actual position falls back to face 2;
    /// otherwise the actual position, not Position, gives the face. Position only decides the
    /// orientation: Right means start, anything else means end. StartY and StartDepth are always 0.
    /// </summary>
    public JackRafterCutType CreateSawCutOperation(IParsedElement beamM, MachineOperation cI)
    {
      try
      {
        var result = new JackRafterCutType();
        result.Name = "Cut";
        result.ProcessingQuality = ProcessingQualityType.automatic;
        result.Process = BooleanType.yes;
        result.Priority = 0;
        result.Recess = RecessType.automatic;

        if (cI.ActualPosition == CutPosition.Unknown)
        {
          result.ReferencePlaneID = 2;
        }
        else
        {
          result.ReferencePlaneID = BtlxFormat.GetRederenceSide(cI.ActualPosition);
        }

        result.Orientation = cI.Position == CutPosition.Right ? OrientationType.start : OrientationType.end;
        result.Angle = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Angle, _docH.CurrentProjectDocument);
        result.Inclination = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Bevel, _docH.CurrentProjectDocument);
        result.StartX = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromStart1, _docH.CurrentProjectDocument);
        result.StartY = 0;
        result.StartDepth = 0;
        return result;
      }
      catch (Exception)
      {
      }

      return null;
    }

    /// <summary>
    /// Writes a V cut as two saw planes sharing a start point. Face and orientation come from the
    /// first side, and StartY is the cut centre's distance from the right side.
    /// </summary>
    public DoubleCutType CreateDoubleCut(IParsedElement beamM, VCutOperation cI)
    {
      try
      {
        var result = new DoubleCutType()
        {
          Name = "Double Cut",
          ProcessingQuality = ProcessingQualityType.automatic,
          Process = BooleanType.yes,
          Priority = 0,
          Recess = RecessType.automatic,
          ReferencePlaneID = BtlxFormat.GetRederenceSide(cI.ReferenceSide1),
          Orientation = cI.Orientation == VectorDirection.YPositive ? OrientationType.start : OrientationType.end,
          Angle1 = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Angle1, _docH.CurrentProjectDocument),
          Angle2 = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Angle2, _docH.CurrentProjectDocument),
          Inclination1 = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Bevel1, _docH.CurrentProjectDocument),
          Inclination2 = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Bevel2, _docH.CurrentProjectDocument),
          StartX = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromStart1, _docH.CurrentProjectDocument),
          StartY = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutCenterDistanceFromRightSide, _docH.CurrentProjectDocument),
        };

        return result;

      }
      catch { }

      return null;
    }

    /// <summary>
    /// Writes a V cut as a triangle cut on face 2 with both plane normals given explicitly. The
    /// normals of the first two cut faces are rotated by the host's transform into the export
    /// coordinate system and normalized. At least two cut faces must exist, or the method returns
    /// null.
    /// </summary>
    public TriangleCutType CreateTriangleCut(IParsedHost parsedHost, IParsedBeam beamM, VCutOperation cI)
    {
      try
      {
        var result = new TriangleCutType
        {
          Name = "Triangle Cut",
          ProcessingQuality = ProcessingQualityType.automatic,
          Process = BooleanType.yes,
          Priority = 0,
          Recess = RecessType.automatic,
          ReferencePlaneID = 2,
          StartX = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromStart1, _docH.CurrentProjectDocument),
          StartY = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CrossMeas1, _docH.CurrentProjectDocument),
          StartDepth = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutCenterDistanceFromRightSide, _docH.CurrentProjectDocument)
        };
        var d1 = parsedHost.RotationToXYZTransform.OfVector(cI.CutFaces[0].N).Normalize();
        var d2 = parsedHost.RotationToXYZTransform.OfVector(cI.CutFaces[1].N).Normalize();
        result.Normal1X = d1.X;
        result.Normal1Y = d1.Y;
        result.Normal1Z = d1.Z;
        result.Normal2X = d2.X;
        result.Normal2Y = d2.Y;
        result.Normal2Z = d2.Z;

        return result;
      }
      catch { }

      return null;
    }

    /// <summary>
    /// Writes a simple birdsmouth oriented to the start. StartDepth and Depth both take the
    /// connection edge depth, the angle is fixed at 90, and the counterpart sizes are 0. Only
    /// position, the two inclinations and the width vary with the cut.
    /// </summary>
    public BirdsMouthType CreateBirdsMouthCut(IParsedElement beamM, BirdMouthSimple cI)
    {
      try
      {
        return new BirdsMouthType()
        {
          Name = "Birds Mouth",
          RafterNailHole = BooleanType.no,
          Process = BooleanType.yes,
          ReferencePlaneID = BtlxFormat.GetRederenceSide(cI.Position),
          Orientation = OrientationType.start,
          StartX = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromStart1, _docH.CurrentProjectDocument),
          StartY = 0,
          HeightCounterPart = 0,
          WidthCounterPart = 0,
          Recess = RecessType.automatic,
          ProcessingQuality = ProcessingQualityType.automatic,
          StartDepth = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DepthOfConnectionEdgeToCutPositionSide, _docH.CurrentProjectDocument),
          Depth = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DepthOfConnectionEdgeToCutPositionSide, _docH.CurrentProjectDocument),
          Angle = 90,
          Inclination1 = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Inclination1, _docH.CurrentProjectDocument),
          Inclination2 = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Inclination2, _docH.CurrentProjectDocument),
          Width = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutWidth, _docH.CurrentProjectDocument)
        };

      }
      catch { }

      return null;
    }

    /// <summary>
    /// Drill positions and sizes are rounded to two decimals, and the depth is always marked as
    /// limited.
    /// </summary>
    public DrillingType CreateDrillCut(IParsedElement beamM, DrillCut cI)
    {
      try
      {
        return new DrillingType()
        {
          Name = "Drilling",
          Process = BooleanType.yes,
          ReferencePlaneID = BtlxFormat.GetRederenceSide(cI.Position),
          StartX = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromStart1, _docH.CurrentProjectDocument, 2),
          StartY = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CrossMeas1, _docH.CurrentProjectDocument, 2),
          Diameter = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.Diameter, _docH.CurrentProjectDocument, 2),
          Depth = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.Depth, _docH.CurrentProjectDocument, 2),
          DepthLimited = BooleanType.yes
        };

      }
      catch { }

      return null;
    }

    /// <summary>
    /// Writes a curved rebate as a concave round arch. The arc's camber is the cut depth and its
    /// length the cut length.
    /// </summary>
    private RoundArchType CreateArcCutOperation(IParsedElement parsedElement, ArcCut cI)
    {
      try
      {
        var result = new RoundArchType();
        result.Name = "Round Arch";
        result.ReferencePlaneID = BtlxFormat.GetRederenceSide(cI.Position);
        result.ArcShape = ArcShapeType.concave;
        result.StartX = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromStart1, _docH.CurrentProjectDocument, 2);
        result.Length = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutLenght, _docH.CurrentProjectDocument, 2);
        result.Camber = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutDepth, _docH.CurrentProjectDocument, 2);
        result.Process = BooleanType.yes;

        return result;
      }
      catch { }

      return null;
    }

    /// <summary>
    /// Writes planing as a profile front with both radii at half the contour length, so a contour
    /// 0.5 long gives two radii of 0.25 before conversion. Rotations are fixed at 90, and the depth
    /// is the distance from the reference side.
    /// </summary>
    private ProcessingBaseType CreateProfileContourOperation(IParsedElement parsedElement, ProfileArchCotour cI)
    {
      try
      {
        return new ProfileFrontType()
        {
          Process = BooleanType.yes,
          Name = "Profile Front",
          ReferencePlaneID = BtlxFormat.GetRederenceSide(cI.Position),
          Orientation = cI.Orientation == VectorDirection.YPositive ? OrientationType.start : OrientationType.end,
          StartX = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromStart1, _docH.CurrentProjectDocument, 2),
          StartRotation = 0,
          Rotation1 = 90,
          Rotation2 = 90,
          Depth = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromReferenceSide, _docH.CurrentProjectDocument, 2),
          Radius1 = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.ContourLegth / 2, _docH.CurrentProjectDocument, 2),
          Radius2 = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.ContourLegth / 2, _docH.CurrentProjectDocument, 2),
          ArcShape = ArcShapeType.concave
        };
     
      }
      catch { }

      return null;
    }

    // Seat Cut
    public LapType CreateSeatCut(IParsedElement beamM, SeatCut cI)
    {
      // Writes a seat or countersink as a lap joint measured from the nearer end of the beam.
      try
      {
        var result = new LapType();
        result.Name = "Lap Joint";

        result.Process = BooleanType.yes;
        result.ReferencePlaneID = BtlxFormat.GetRederenceSide(cI.Position);
        result.Depth = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutDepth, _docH.CurrentProjectDocument, 2);

        // Cuts starting in the first half of the beam length are measured from the start.
        // Otherwise the lap is oriented to the end: StartX is DistanceFromStartOp when that is
        // nonzero, else the far edge, DistanceFromStart1 plus the cut length. So a cut at 3 with
        // length 0.5 on a beam 4 long starts at 3.5.
        if (cI.DistanceFromStart1 < beamM.L_by_Solids / 2)
        {
          result.Orientation = OrientationType.start;
          result.StartX = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromStart1, _docH.CurrentProjectDocument, 2);
        }
        else
        {
          result.Orientation = OrientationType.end;
          if (cI.DistanceFromStartOp.IsDoubleEqual(0))
          {
            result.StartX = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromStart1 + cI.CutLenght, _docH.CurrentProjectDocument, 2);
          }
          else
          {
            result.StartX = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromStartOp, _docH.CurrentProjectDocument, 2);
          }

          // A nonzero opposite depth replaces the depth read from the start side.
          if (!cI.CutDepthOp.IsDoubleEqual(0))
          {
            result.Depth = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutDepthOp, _docH.CurrentProjectDocument, 2);
          }

          // For end-oriented laps, both angles are mirrored as pi minus the angle, so 60 degrees
          // becomes 120. The change is made on the cut object itself, so a second call with the
          // same cut would mirror them back.
          cI.RotationAngle = Math.PI - cI.RotationAngle;
          cI.Angle = Math.PI - cI.Angle;
        }

        result.StartY = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromReferenceSide, _docH.CurrentProjectDocument, 2);

        result.Length = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutLenght, _docH.CurrentProjectDocument, 2);
        result.Width = 0;

        result.Angle = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Angle, _docH.CurrentProjectDocument);
        result.Inclination = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.RotationAngle, _docH.CurrentProjectDocument);
        result.Slope = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Bevel, _docH.CurrentProjectDocument);

        return result;

      }
      catch { }

      return null;
    }

    /// <summary>
    /// Writes a log corner from the four laps of the cut; a missing lap contributes 0 depth and
    /// length. The laps are always symmetric, side laps are unlimited with no specified depth, and
    /// no drill hole or arcs are written.
    /// </summary>
    public LogHouseJointType CreateBlockHouseHalfLapCut(IParsedElement beamM, BlockHouseHalfLapBTL cI)
    {
      try
      {
        return new LogHouseJointType()
        {
          Name = "Log House Joint",
          ReferencePlaneID = BtlxFormat.GetRederenceSide(cI.Position),
          LapPosition = LogLapPositionType.symmetric,
          StartX = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromStart1, _docH.CurrentProjectDocument, 2),

          DepthSideLaps = 0,
          DepthSideLapsSpecified = false,
          SideLapsLimited = BooleanType.no,

          DepthRefSide = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.Lap1?.CutDepth??0, _docH.CurrentProjectDocument, 2),
          LengthRefSide = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.Lap1?.CutLenght??0, _docH.CurrentProjectDocument, 2),

          DepthOppSide = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.Lap2?.CutDepth??0, _docH.CurrentProjectDocument, 2),
          LengthOppSide = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.Lap2?.CutLenght??0, _docH.CurrentProjectDocument, 2),

          DepthRefEdge = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.Lap3?.CutDepth ?? 0 , _docH.CurrentProjectDocument, 2),
          LengthRefEdge = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.Lap3?.CutLenght??0, _docH.CurrentProjectDocument, 2),

          DepthOppEdge = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.Lap4?.CutDepth??0, _docH.CurrentProjectDocument, 2),
          LengthOppEdge = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.Lap4?.CutLenght??0, _docH.CurrentProjectDocument, 2),

          Drillhole = BooleanType.no,

          ArcCenter = 0,
          ArcDepth = 0,

          ArcRefEdgeStart = BooleanType.no,
          ArcOppEdgeStart = BooleanType.no,
          ArcOppEdgeEnd = BooleanType.no,
          ArcRefEdgeEnd = BooleanType.no

        };
      }
      catch { }

      return null;
    }
    /// <summary>
    /// Writes a log corner from the detail parameters. Equal shifts of laps 3 and 4 give a
    /// symmetric joint; otherwise a positive lap 3 shift means end and any other value means start.
    /// A zero P03 leaves the side lap depth unspecified and marks side laps as limited. A nonzero
    /// P03 specifies the depth and marks them unlimited.
    /// </summary>
    public LogHouseJointType CreateBlockHouseHalfLapCutByDetail(IParsedElement beamM, BlockHouseHalfLapBTL cI)
    {
      try
      {
        return new LogHouseJointType()
        {
          Name = "Log House Joint",
          ReferencePlaneID = BtlxFormat.GetRederenceSide(cI.Position),
          LapPosition = DoubleUtilities.IsDoublesEqual(cI.Lap3Shift, cI.Lap4Shift) ? LogLapPositionType.symmetric : (cI.Lap3Shift > 0 ? LogLapPositionType.end : LogLapPositionType.start),
          StartX = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromStart1, _docH.CurrentProjectDocument, 2),

                      DepthSideLaps = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.P03,_docH.CurrentProjectDocument, 2),
                      DepthSideLapsSpecified = !DoubleUtilities.IsDoublesEqual(cI.P03,0),
                      SideLapsLimited = DoubleUtilities.IsDoublesEqual(cI.P03,0) ? BooleanType.yes : BooleanType.no,

          DepthRefSide = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.P08, _docH.CurrentProjectDocument, 2),
          LengthRefSide = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.P09, _docH.CurrentProjectDocument, 2),

          DepthOppSide = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.P10, _docH.CurrentProjectDocument, 2),
          LengthOppSide = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.P11, _docH.CurrentProjectDocument, 2),

          DepthRefEdge = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.P12 , _docH.CurrentProjectDocument, 2),
          LengthRefEdge = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.P13, _docH.CurrentProjectDocument, 2),

          DepthOppEdge = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.P14, _docH.CurrentProjectDocument, 2),
          LengthOppEdge = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.P15, _docH.CurrentProjectDocument, 2),

          Drillhole = BooleanType.no,

          ArcCenter = 0,
          ArcDepth = 0,

          ArcRefEdgeStart = BooleanType.no,
          ArcOppEdgeStart = BooleanType.no,
          ArcOppEdgeEnd = BooleanType.no,
          ArcRefEdgeEnd = BooleanType.no

        };
      }
      catch { }

      return null;
    }

    // Housing Cut
    public MortiseType CreateHousing(IParsedElement beamM, HousingCut cI)
    {
      // Writes a round or custom housing as a square mortise with no corner radius.
      try
      {
        return new MortiseType()
        {
          Name = "Housing",
          Shape = TenonShapeType.square,
          ReferencePlaneID = BtlxFormat.GetRederenceSide(cI.Position),
          Process = BooleanType.yes,
          StartX = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromStart1, _docH.CurrentProjectDocument),
          StartY = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromReferenceSide, _docH.CurrentProjectDocument),
          Length = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutLenght, _docH.CurrentProjectDocument),
          Width = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutWidth, _docH.CurrentProjectDocument),
          ShapeRadius = 0,
          Depth = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutDepth, _docH.CurrentProjectDocument),
          Angle = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Angle, _docH.CurrentProjectDocument)
        };
      }
      catch { }

      return null;
    }

    // Pocket From Housing Cut
    public PocketType CreatePocketFromHousing(IParsedElement beamM, HousingCut cI)
    {
      // Writes a rectangular housing as a pocket. The cut depth becomes the start depth and the
      // rotation the inclination, while all four side tilts and the internal angle stay at 90.
      try
      {
        return new PocketType()
        {
          Name = "Pocket",
          ReferencePlaneID = BtlxFormat.GetRederenceSide(cI.Position),
          Process = BooleanType.yes,
          StartX = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromStart1, _docH.CurrentProjectDocument),
          StartY = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromReferenceSide, _docH.CurrentProjectDocument),
          Length = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutLenght, _docH.CurrentProjectDocument),
          Width = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutWidth, _docH.CurrentProjectDocument),
          StartDepth = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutDepth, _docH.CurrentProjectDocument),
          InternalAngle = 90,
          Angle = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Angle, _docH.CurrentProjectDocument),
          Inclination = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.RotationAngle, _docH.CurrentProjectDocument),

          TiltStartSide = 90,
          TiltEndSide = 90,
          TiltRefSide = 90,
          TiltOppSide = 90
        };

      }
      catch { }

      return null;
    }

    // Rect. Hole
    public MortiseType CreateHousingRectHole(IParsedElement beamM, RectHoleCut cI)
    {
      // Same output as CreateHousing, but reads its values from a RectHoleCut.
      try
      {
        return new MortiseType()
        {
          Name = "Housing",
          Shape = TenonShapeType.square,
          ReferencePlaneID = BtlxFormat.GetRederenceSide(cI.Position),
          Process = BooleanType.yes,
          StartX = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromStart1, _docH.CurrentProjectDocument),
          StartY = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromReferenceSide, _docH.CurrentProjectDocument),
          Length = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutLenght, _docH.CurrentProjectDocument),
          Width = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutWidth, _docH.CurrentProjectDocument),
          ShapeRadius = 0,
          Depth = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutDepth, _docH.CurrentProjectDocument),
          Angle = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Angle, _docH.CurrentProjectDocument)
        };
      }
      catch { }

      return null;


    }

    // SlotType Cut
    public SlotType CreateSlotCut(IParsedElement analyzedBeamParsedBeam, EndSlotCut cI)
    {
      // EndSlotCut overload. Orientation follows the cut's Y direction, and StartDepth is the
      // distance from the cut position plane. Rotation and bevel become the inclination and the
      // reference point angle.
      try
      {
        return new SlotType()
        {
          Name = "Slot Front",
          ReferencePlaneID = BtlxFormat.GetRederenceSide(cI.Position),
          Process = BooleanType.yes,
          Orientation = cI.Orientation == VectorDirection.YPositive ? OrientationType.start : OrientationType.end,
          StartX = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromStart1, _docH.CurrentProjectDocument),
          StartY = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromReferenceSide, _docH.CurrentProjectDocument),
          StartDepth = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromCutPositionPlane, _docH.CurrentProjectDocument),
          Length = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutLenght, _docH.CurrentProjectDocument),
          Depth = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutDepth, _docH.CurrentProjectDocument),
          Thickness = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutWidth, _docH.CurrentProjectDocument),
          Angle = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Angle, _docH.CurrentProjectDocument),
          Inclination = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Rotation, _docH.CurrentProjectDocument),
          AngleRefPoint = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Bevel, _docH.CurrentProjectDocument)
        };
      }
      catch { }

      return null;

    }
    public SlotType CreateSlotCut(IParsedElement analyzedBeamParsedBeam, RectHoleCut cI)
    {
      // RectHoleCut overload. It is always oriented to the start, with inclination and both point
      // angles at 90, so only position, size and angle come from the cut.
      try
      {
        return new SlotType()
        {
          Name = "Slot",
          ReferencePlaneID = BtlxFormat.GetRederenceSide(cI.Position),
          Process = BooleanType.yes,
          Orientation = OrientationType.start,
          StartX = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromStart1, _docH.CurrentProjectDocument),
          StartY = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromReferenceSide, _docH.CurrentProjectDocument),
          Length = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutLenght, _docH.CurrentProjectDocument),
          Depth = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutDepth, _docH.CurrentProjectDocument),
          Thickness = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutWidth, _docH.CurrentProjectDocument),
          Angle = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Angle, _docH.CurrentProjectDocument),
          Inclination = 90,
          AngleRefPoint = 90,
          AngleOppPoint = 90
        };
      }
      catch { }

      return null;

    }

    // MortiseType Cut
    public MortiseType CreateMortiseCut(IParsedElement beamM, MortiseCut cI)
    {
      // The shape is mapped by ConvertToTenonShape, and the corner radius is taken from the cut,
      // unlike housings, which fix the radius at 0.
      try
      {
        return new MortiseType()
        {
          Name = "Mortise",
          Shape = ConvertToTenonShape(cI.Shape),
          ReferencePlaneID = BtlxFormat.GetRederenceSide(cI.Position),
          Process = BooleanType.yes,
          StartX = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromStart1, _docH.CurrentProjectDocument),
          StartY = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromReferenceSide, _docH.CurrentProjectDocument),
          Length = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutLenght, _docH.CurrentProjectDocument),
          Width = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutWidth, _docH.CurrentProjectDocument),
          Depth = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutDepth, _docH.CurrentProjectDocument),
          ShapeRadius = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CornerRadius, _docH.CurrentProjectDocument),
          Angle = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Angle, _docH.CurrentProjectDocument)
        };
      }
      catch { }

      return null;
    }

    // Tenon Cut
    public TenonType CreateTenonCut(IParsedElement beamM, Tenon cI)
    {
      // Height takes the cut's Depth and Width its Width. Orientation follows the cut's Y
      // direction, as in the other end-oriented cuts.
      try
      {
        return new TenonType()
        {
          Name = "Tenon",
          Shape = ConvertToTenonShape(cI.Shape),
          ReferencePlaneID = BtlxFormat.GetRederenceSide(cI.Position),
          Process = BooleanType.yes,
          Orientation = cI.Orientation == VectorDirection.YPositive ? OrientationType.start : OrientationType.end,
          StartX = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromStart1, _docH.CurrentProjectDocument),
          StartY = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromReferenceSide, _docH.CurrentProjectDocument),
          StartDepth = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.StartDepth, _docH.CurrentProjectDocument),
          Length = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.Length, _docH.CurrentProjectDocument),
          Width = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.Width, _docH.CurrentProjectDocument),
          Height = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.Depth, _docH.CurrentProjectDocument),
          ShapeRadius = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.Radius, _docH.CurrentProjectDocument),
          Angle = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Angle, _docH.CurrentProjectDocument),
          Rotation = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Rotation, _docH.CurrentProjectDocument),
          Inclination = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Bevel, _docH.CurrentProjectDocument)

        };
      }
      catch { }

      return null;
    }

    // Dovetail Tenon Cut
    public DovetailTenonType CreateDovetailTenonCut(IParsedElement beamM, TenonFromDovetailMortiseDetail cI)
    {
      // Writes a dovetail tenon with a rounded shape and both length ends limited. StartDepth and
      // Height both come from the cut depth, and the cone angle is half the cut's Cone value. A
      // rotation or bevel of 0 is replaced by 90, so an unrotated tenon is written as 90 rather
      // than 0.
      try
      {
        var result = new DovetailTenonType();
        result.Name = "Dovetail Tenon";
        result.Shape = BTLxXml.TenonShapeType.rounded;
        result.ReferencePlaneID = BtlxFormat.GetRederenceSide(cI.Position, true);
        result.Process = BooleanType.yes;


        result.Orientation = cI.Orientation == VectorDirection.YPositive ? OrientationType.start : OrientationType.end;
        result.StartX = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromStart1, _docH.CurrentProjectDocument);
        result.StartY = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CrossMeas, _docH.CurrentProjectDocument);
        result.StartDepth = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.Depth, _docH.CurrentProjectDocument);
        result.Length = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutLength, _docH.CurrentProjectDocument);
        result.Width = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.Width, _docH.CurrentProjectDocument);
        result.Height = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.Depth, _docH.CurrentProjectDocument);
        result.LengthLimitedBottom = BooleanType.yes;
        result.LengthLimitedTop = BooleanType.yes;
        result.ConeAngle = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Cone / 2, _docH.CurrentProjectDocument);
        result.ConeAngleSpecified = true;
        result.Angle = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Angle, _docH.CurrentProjectDocument);
        result.Rotation = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Rotation, _docH.CurrentProjectDocument);
        if (DoubleUtilities.IsDoublesEqual(cI.Rotation, 0))
        {
          result.Rotation = 90;
        }
        result.Inclination = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Bevel, _docH.CurrentProjectDocument);
        if (DoubleUtilities.IsDoublesEqual(cI.Bevel, 0))
        {
          result.Inclination = 90;
        }

        return result;
      }
      catch { }

      return null;
    }

    /// <summary>
    /// Radius, Rectangular and Rounded map to their BTLx counterparts, and every other shape
    /// becomes round.
    /// </summary>
    private TenonShapeType ConvertToTenonShape(TenonShape cIShape)
    {
      switch (cIShape)
      {
        case TenonShape.Radius:
          return TenonShapeType.radius;

        case TenonShape.Rectangular:
          return TenonShapeType.square;

        case TenonShape.Rounded:
          return TenonShapeType.rounded;

        default:
          return TenonShapeType.round;
      }
    }

    // Ridge Valley Cut
    public RidgeValleyCutType CreateRidgeValleyCut(IParsedElement beamM, MachineOperation cI)
    {
      // Writes a pair of longitudinal faces as one ridge or valley cut along the whole beam. The
      // first face's angle goes to the side given by its CutFaceSide, and the combined cut's angle
      // to its own side. When both faces report the same side, the combined angle overwrites the
      // first.
      try
      {
        var result = new RidgeValleyCutType();
        result.Name = "Ridge or Valley Cut";

        result.ProcessingQuality = ProcessingQualityType.automatic;

        result.Process = BooleanType.yes;
        result.Priority = 0;

        result.Recess = RecessType.automatic;

        result.ReferencePlaneID = BtlxFormat.GetRederenceSide(cI.Position);

        result.StartX = 0;
        result.StartY = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutDepth, _docH.CurrentProjectDocument);

        result.StartDepth = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DepthV, _docH.CurrentProjectDocument);

        result.EndLimited = BooleanType.no;
        result.StartLimited = BooleanType.yes;

        SetHipRidgeCutSideAngle(result, cI.CutFaceSide, MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Angle, _docH.CurrentProjectDocument));
        if (cI.CombinedCut != null)
        {
          SetHipRidgeCutSideAngle(result, cI.CombinedCut.CutFaceSide, MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.CombinedCut.Angle, _docH.CurrentProjectDocument));
        }

        return result;

      }
      catch { }

      return null;
    }

    /// <summary>
    /// The right side goes to the opposite-side inclination, and left or any other value to the
    /// reference-side inclination.
    /// </summary>
    public void SetHipRidgeCutSideAngle(RidgeValleyCutType sawCut, PositionSide cutFaceSide, double angle)
    {
      if (cutFaceSide == PositionSide.RightSide)
      {
        sawCut.InclinationOppSide = angle;
      }
      else
      {
        sawCut.InclinationRefSide = angle;
      }
    }

    /// <summary>
    /// Writes a single longitudinal face along the whole beam with limited depth. The sign of the
    /// angle carries the side: a 30 degree cut on the left face is written as 30, and on any other
    /// side as -30.
    /// </summary>
    public LongitudinalCutType CreateLongitudinalCut(IParsedElement beamM, MachineOperation cI)
    {
      try
      {
        var result = new LongitudinalCutType();
        result.Name = "Longitudinal Cut";

        result.ProcessingQuality = ProcessingQualityType.automatic;

        result.Process = BooleanType.yes;
        result.Priority = 0;

        result.Recess = RecessType.automatic;

        result.ReferencePlaneID = BtlxFormat.GetRederenceSide(cI.Position);

        result.StartX = 0;
        result.StartY = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutDepth, _docH.CurrentProjectDocument);
        result.Depth = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DepthV, _docH.CurrentProjectDocument);

        result.EndLimited = BooleanType.no;
        result.StartLimited = BooleanType.yes;

        if (cI.CutFaceSide == PositionSide.LeftSide)
        {
          result.Inclination = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Angle, _docH.CurrentProjectDocument);
        }
        else
        {
          result.Inclination = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(-cI.Angle, _docH.CurrentProjectDocument);
        }

        result.DepthLimited = BooleanType.yes;

        return result;

      }
      catch { }

      return null;
    }

    /// <summary>
    /// Writes a hip rafter notch with the edge angles as given. For one-sided notches, a zero edge
    /// angle is copied from the other edge, so left 0 and right 45 give 45 on both edges, and both
    /// 0 stay 0. Positions and counterpart widths are rounded to one decimal.
    /// </summary>
    public HipValleyRafterNotchType CreateSlopingBirdsmouth(IParsedElement beamM, BirdMouthHipValley cI)
    {
      try
      {
        var result = new HipValleyRafterNotchType();
        result.Name = "Hip Rafter Notch";

        result.ProcessingQuality = ProcessingQualityType.automatic;

        result.Process = BooleanType.yes;
        result.Priority = 0;

        result.Recess = RecessType.automatic;

        result.ReferencePlaneID = BtlxFormat.GetRederenceSide(cI.Position);

        result.StartX = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromStart1, _docH.CurrentProjectDocument, 1);
        result.StartY = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutCenterDistanceFromRightSide, _docH.CurrentProjectDocument, 1);

        result.RafterNailHole = BooleanType.no;

        result.AngleRefEdge = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.AngleLeft, _docH.CurrentProjectDocument);
        result.AngleOppEdge = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.AngleRight, _docH.CurrentProjectDocument);

        if (cI.OneSided)
        {
          if (DoubleUtilities.IsDoublesEqual(result.AngleRefEdge, 0))
          {
            result.AngleRefEdge = result.AngleOppEdge;
          }

          if (DoubleUtilities.IsDoublesEqual(result.AngleOppEdge, 0))
          {
            result.AngleOppEdge = result.AngleRefEdge;
          }
        }
        
        result.Inclination = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Bevel, _docH.CurrentProjectDocument);
        result.StartDepth = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.RidgeHeight, _docH.CurrentProjectDocument, 1);

        result.WidthCounterPartRefEdge = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.PurlinLeft, _docH.CurrentProjectDocument, 1);
        result.WidthCounterPartOppEdge = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.PurlinRight, _docH.CurrentProjectDocument, 1);

        return result;

      }
      catch { }

      return null;
    }

    /// <summary>
    /// Same record as the sloping birdsmouth, but each edge angle is written as 180 minus the given
    /// one, so 45 becomes 135. For one-sided notches, an edge that came out as 180 (a given angle
    /// of 0) takes the other edge's value.
    /// </summary>
    public HipValleyRafterNotchType CreateValleyRafterBirdsmouth(IParsedElement beamM, BirdMouthHipValley cI)
    {
      try
      {
        var result = new HipValleyRafterNotchType();
        result.Name = "Valley Rafter Notch";

        result.ProcessingQuality = ProcessingQualityType.automatic;

        result.Process = BooleanType.yes;
        result.Priority = 0;

        result.Recess = RecessType.automatic;

        result.ReferencePlaneID = BtlxFormat.GetRederenceSide(cI.Position);

        result.StartX = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromStart1, _docH.CurrentProjectDocument, 1);
        result.StartY = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutCenterDistanceFromRightSide, _docH.CurrentProjectDocument, 1);

        result.RafterNailHole = BooleanType.no;

        result.AngleRefEdge = 180 - MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.AngleLeft, _docH.CurrentProjectDocument);
        result.AngleOppEdge = 180 - MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.AngleRight, _docH.CurrentProjectDocument);
        
        if (cI.OneSided)
        {
          if (DoubleUtilities.IsDoublesEqual(result.AngleRefEdge, 180))
          {
            result.AngleRefEdge = result.AngleOppEdge;
          }

          if (DoubleUtilities.IsDoublesEqual(result.AngleOppEdge, 180))
          {
            result.AngleOppEdge = result.AngleRefEdge;
          }
        }
        
        result.Inclination = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Bevel, _docH.CurrentProjectDocument);
        result.StartDepth = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.RidgeHeight, _docH.CurrentProjectDocument, 1);

        result.WidthCounterPartRefEdge = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.PurlinLeft, _docH.CurrentProjectDocument, 1);
        result.WidthCounterPartOppEdge = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.PurlinRight, _docH.CurrentProjectDocument, 1);

        return result;

      }
      catch { }

      return null;
    }

    // Dovetail Mortise Cut
    private ProcessingBaseType CreateDovetailMortiseCLT(IParsedElement parsedElement, DovetailMortise cI)
    {
      // For plain and notch mortises, StartY comes from CrossMeas and the cone angle is used as
      // given, with a square shape and no radius. Only the name differs between the two types in
      // the output.
      try
      {
        return new DovetailMortiseType()
        {
          Name = cI.Type == CutType.DovetailMortise ? "Dovetail Mortise" : "Dovetail Mortise Front",
          ReferencePlaneID = BtlxFormat.GetRederenceSide(cI.Position),
          Process = BooleanType.yes,
          StartX = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromStart1, _docH.CurrentProjectDocument),
          StartY = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CrossMeas, _docH.CurrentProjectDocument),
          Length = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutLength, _docH.CurrentProjectDocument),
          Depth = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutDepth, _docH.CurrentProjectDocument),
          Width = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutWidth, _docH.CurrentProjectDocument),
          Angle = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Angle, _docH.CurrentProjectDocument),
          Inclination = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Rotation, _docH.CurrentProjectDocument),
          ConeAngle = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Cone, _docH.CurrentProjectDocument),
          ConeAngleSpecified = true,
          ShapeRadius = 0,
          Shape = TenonShapeType.square,
          LengthLimitedBottom = BooleanType.no,
          LimitationTop = LimitationTopType.unlimited
        };
      }
      catch { }

      return null;
    }

    // Dovetail Mortise Cut
    private ProcessingBaseType CreateDovetailMortise(IParsedElement parsedElement, DovetailMortise cI)
    {
      // For the by-detail mortise, StartY comes from the distance to the reference side and the
      // cone is halved, as in the dovetail tenon. A rectangular cut shape gives square and any
      // other shape rounded, while start depth and both offsets are 0.
      try
      {
        return new DovetailMortiseType()
        {
          Name = "Dovetail Mortise",
          ReferencePlaneID = BtlxFormat.GetRederenceSide(cI.Position),
          Process = BooleanType.yes,
          StartX = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromStart1, _docH.CurrentProjectDocument),
          StartY = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.DistanceFromReferenceSide, _docH.CurrentProjectDocument),
          Length = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutLength, _docH.CurrentProjectDocument),
          Depth = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutDepth, _docH.CurrentProjectDocument),
          Width = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(cI.CutWidth, _docH.CurrentProjectDocument),
          Angle = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Angle, _docH.CurrentProjectDocument),
          Inclination = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Rotation, _docH.CurrentProjectDocument),
          ConeAngle = MyUnit.ConvertToDecimalDegreesFromApiWithRoundingSpecified(cI.Cone / 2, _docH.CurrentProjectDocument),
          ConeAngleSpecified = true,
          ShapeRadius = 0,
          Shape = cI.Shape == TenonShape.Rectangular ? TenonShapeType.square : TenonShapeType.rounded,
          LengthLimitedBottom = BooleanType.no,
          LimitationTop = LimitationTopType.unlimited
          ,
          StartDepth = 0,
          StartOffset = 0,
          EndOffset = 0
        };
      }
      catch { }

      return null;
    }

    // Simple Free contour
    private ProcessingBaseType CreateSimpleFreeContourCut(IParsedElement parsedElement, FreeContourCut ci)
    {
      // Builds a free contour from a FreeContourCut. The bounding planes combine the element's
      // left, right and top planes with the cut's right side plane and the contour's front and
      // back planes, and the contour points are measured against them. The contour depth is always
      // 0 and bounded.
      try
      {
        var boundingPlanes = new BoundingPlanes(parsedElement.BP.Left, parsedElement.BP.Right, parsedElement.BP.Top, ci.RightSidePlane, ci.ProfileContour.BP.Front, ci.ProfileContour.BP.Back);
        var builtContour = CreateSimpleContourType(boundingPlanes, ci.ProfileContour.ContourLoop);

        if (builtContour != null)
        {
          var contourCut = new FreeContourType()
          {
            Name = "Free Contour",
            ReferencePlaneID = BtlxFormat.GetRederenceSide(ci.Position),
            Process = BooleanType.yes
          };
          var cont = new FreeContourTypeContour();
          cont.Depth = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(0, _docH.CurrentProjectDocument);
          cont.DepthBounded = BooleanType.yes;
          cont.StartPoint = builtContour.StartPoint;
          cont.Items = builtContour.Items;
          contourCut.Item = cont;
          return contourCut;
        }
      }
      catch (Exception)
      {
      }

      return null;
    }

    // Simple Free contour
    private ProcessingBaseType CreateSimpleFreeContourCut(IParsedElement parsedElement, ProfileContourCut ci)
    {
      try
      {
        // A ProfileContourCut without bounding planes gets a set built from its X, Z and Y
        // distance planes as left, front and bottom, the only three planes RecalculatePointBySheat
        // reads. The new set is stored on the cut, so later calls reuse it.
        if (ci.BP == null)
        {

          var b = new BoundingPlanes();
          b.Left = ci.XDistancePlane;
          b.Front = ci.ZDistancePlane;
          b.Bottom = ci.YDistancePlane;
          ci.BP = b;
        }
        var builtContour = CreateSimpleContourType(ci.BP, ci.ProfileCurves);
        if (builtContour != null)
        {
          var contourCut = new FreeContourType()
          {
            Name = "Free Contour",
            ReferencePlaneID = BtlxFormat.GetRederenceSide(ci.Position),
            Process = BooleanType.yes
            ,
          };

          // A cut that goes through is flagged with countersink yes, while the depth still comes
          // from CutDepth.
          contourCut.CounterSink = ci.GoesThrough ? BooleanType.yes : BooleanType.no;
          var cont = new FreeContourTypeContour();
          cont.Depth = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(ci.CutDepth, _docH.CurrentProjectDocument);
          cont.DepthBounded = BooleanType.yes;
          cont.StartPoint = builtContour.StartPoint;
          cont.Items = builtContour.Items;
          contourCut.Item = cont;
          return contourCut;
        }
      }
      catch (Exception)
      {
      }

      return null;
    }

    /// <summary>
    /// Converts a chain of curves into a BTLx contour: a start point plus one segment per curve. A
    /// curve is reversed when its end meets the previous end, so the chain runs head to tail
    /// whatever direction the curves were drawn in. Arcs become arc segments with a midpoint and an
    /// end, and any other curve becomes a straight segment to its end. ArcType fits the LineType
    /// list because it derives from it. The list must hold at least one curve.
    /// </summary>
    public SimpleContourType CreateSimpleContourType(BoundingPlanes parsedElementBp, List<Curve> contourCurves)
    {
      var simpleContour = new SimpleContourType();
      var rt1 = RecalculatePointBySheat(parsedElementBp, contourCurves[0].EndPoint(0));
      var p = new PointType();
      p.X = rt1.X;
      // Y and Z are swapped when writing points, here and for every segment, so the measure taken
      // against the front plane lands in BTLx Y.
      p.Y = rt1.Z;
      p.Z = rt1.Y;

      simpleContour.StartPoint = p;
      List<LineType> items = new List<LineType>();
      var previousPoint = contourCurves[0].EndPoint(0);
      for (int i = 0; i < contourCurves.Count; i++)
      {
        var cv = contourCurves[i];
        if (cv.EndPoint(1).AreEqual(previousPoint))
        {
          cv = cv.CreateReversed();
        }

        // The end of the possibly reversed curve is both the point written for this segment and
        // the point the next curve is compared with.
        previousPoint = cv.EndPoint(1);

        if (cv is Arc)
        {
          var artc = new ArcType();
          var rp = RecalculatePointBySheat(parsedElementBp, cv.MiddlePoint());
          var ap = new PointType();
          ap.X = rp.X;
          ap.Y = rp.Z;
          ap.Z = rp.Y;

          artc.PointOnArc = ap;
          var re = RecalculatePointBySheat(parsedElementBp, cv.EndPoint(1));
          var ae = new PointType();
          ae.X = re.X;
          ae.Y = re.Z;
          ae.Z = re.Y;

          artc.EndPoint = ae;
          items.Add(artc);
        }
        else
        {

          var ls = new LineType();
          var re = RecalculatePointBySheat(parsedElementBp, cv.EndPoint(1));
          var ae = new PointType();
          ae.X = re.X;
          ae.Y = re.Z;
          ae.Z = re.Y;

          ls.EndPoint = ae;
          items.Add(ls);
        }
      }

      simpleContour.Items = items;
      return simpleContour;
    }

    private SimpleScarfType CreateSimpleScarfCut(IParsedElement parsedElement, SimpleScarf ci)
    {
      try
      {

        var contourCut = new SimpleScarfType()
        {
          Name = "Simple Scarf",
          ReferencePlaneID = BtlxFormat.GetRederenceSide(ci.Position),
          Process = BooleanType.yes,
          Orientation = ci.Orientation == VectorDirection.YPositive ? OrientationType.start : OrientationType.end,
          StartX = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(ci.DistanceFromStart1, _docH.CurrentProjectDocument),
          Length = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(ci.Length, _docH.CurrentProjectDocument),
          DepthRefSide = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(ci.DepthAtReferenceEdge, _docH.CurrentProjectDocument),
          DepthOppSide = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(ci.DepthAtOpositeReferenceSide, _docH.CurrentProjectDocument),
          NumDrillHole = 0,
          DrillHoleDiam1 = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(ci.DrillingDiameter1, _docH.CurrentProjectDocument),
          DrillHoleDiam2 = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(ci.DrillingDiameter2, _docH.CurrentProjectDocument)
        };
          
        return contourCut;

      }
      catch (Exception)
      {
      }

      return null;
    }

    /// <summary>
    /// Measures a point against the left, front and bottom planes and converts each coordinate to
    /// millimetres. The other planes of the set are not read here.
    /// </summary>
    private XYZ RecalculatePointBySheat(BoundingPlanes sheatBp, XYZ p)
    {
      var beamCoordinateSystem = ModelParsingUtils.RecalculatePointByPlanes(_docH.Doc, p, sheatBp.Left, sheatBp.Front, sheatBp.Bottom, -1, -1, -1, true);
      var settedLayoutPoint = new XYZ(
          MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(beamCoordinateSystem.X,
              _docH.CurrentProjectDocument),
          MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(beamCoordinateSystem.Y,
              _docH.CurrentProjectDocument),
          MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(beamCoordinateSystem.Z,
              _docH.CurrentProjectDocument));
      return settedLayoutPoint;
    }
    
    /// <summary>
    /// Swaps two horizontal positions at the extremes. Centre with StartX 0 becomes start, and
    /// start with StartX equal to the beam's left-to-right distance becomes centre. Any failure
    /// leaves the label unchanged.
    /// </summary>
    private void CorrectHorizontalAllignment(IParsedBeam parsedBeam, TextType textLabel)
    {
      try
      {
        if (textLabel.HorizontalPosition == BtlMarkingHorizontalPosition.centerOfElement && textLabel.StartX.IsDoubleEqual(0))
        {
          textLabel.HorizontalPosition = BtlMarkingHorizontalPosition.startOfElement;
        }
        else if (textLabel.HorizontalPosition == BtlMarkingHorizontalPosition.startOfElement && textLabel.StartX.IsDoubleEqual(parsedBeam.BP.Left.DistanceTo(parsedBeam.BP.Right)))
        {
          textLabel.HorizontalPosition = BtlMarkingHorizontalPosition.centerOfElement;
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Stores the width of the label's face, in millimetres, as the quadrangle text height. Nothing
    /// is set when the face ID has no plane or the side planes are not found.
    /// </summary>
    private void AssignQuadrangleValue(IParsedBeam parsedBeam, TextType textLabel)
    {
      try
      {
        var plane = GetTextReferenceSidePlane(parsedBeam, textLabel.ReferencePlaneID);
        if (plane != null)
        {
          Plane left = null, right = null;
          parsedBeam.BP.FindLeftRightSidePlanesForCutPossition(plane, ref left, ref right);
          if (left != null && right != null)
          {
            var sheatCross = left.DistanceTo(right);
            textLabel.QuadrangleTextHeight = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(sheatCross);
          }
        }
      }
      catch
      {
      }
    }
    
    /// <summary>
    /// Reads a StartX property by reflection from any processing record. Returns 0 when there is
    /// none, when its value is not a double, or when x is null.
    /// </summary>
    public double GetLenghtMeas(object x)
    {
      try
      {
        var p = x.GetType().GetProperty("StartX");
        if (p != null)
        {
          return (double)p.GetValue(x);
        }
      }
      catch { }

      return 0;
    }



    /// <summary>
    /// Builds position lines for details hosted on faces of the beam. For each hosted family
    /// instance, the host face's normal gives the beam face, and the detail's own left and right
    /// planes are cut with that face to get two lines across it. An exception stops the loop and
    /// returns the lines found so far.
    /// </summary>
    public List<MarkingAndPositionLines> AddDetailsPositionMarkings(IParsedBeamWithCuts analyzedBeam, IParsedHost parsedHost)
    {
      var markings = new List<MarkingAndPositionLines>();
      try
      {
        foreach (var hostedBeam in analyzedBeam.HostedDetails)
        {
          var fI = hostedBeam.ParsedBeam.E as FamilyInstance;
          if (fI != null && fI.HostFace != null)
          {
            var solidFace = fI.HostFace.GetFaceFromReference(fI.Document);
            if (solidFace != null)
            {
              var normal = solidFace.GetNormal();
              if (normal != null)
              {
                var position = analyzedBeam.ParsedBeam.BP.FindPositionByNormal(normal);
                if (position != CutPosition.Unknown)
                {
                  var sheatPlane = analyzedBeam.ParsedBeam.BP.GetBoundingPlaneByPosition(position);
                  if (sheatPlane != null)
                  {
                    Plane left = null;
                    Plane right = null;
                    analyzedBeam.ParsedBeam.BP.FindLeftRightSidePlanesForCutPossition(position, ref left, ref right);
                    if (left != null && right != null)
                    {
                      // take planes from hosted beam because they could be outside of the host element
                      var projectedPlaneLeft = hostedBeam.ParsedBeam.BP.FindPlaneByNormal(left.Normal) ?? left;
                      var projectedPlaneRight = hostedBeam.ParsedBeam.BP.FindPlaneByNormal(right.Normal) ?? right;

                      // Each intersection is a line on the face plane where one end of the detail
                      // meets it.
                      var sectPlaneLeft = hostedBeam.ParsedBeam.BP.Left.Intersect(sheatPlane);
                      var sectPlaneRight = hostedBeam.ParsedBeam.BP.Right.Intersect(sheatPlane);

                      if (sectPlaneLeft != null && sectPlaneRight != null)
                      {
                        // Line ends come from the detail's side planes where it has matching ones,
                        // else from the beam's, so the line spans the detail even where it reaches
                        // past the beam.
                        var leftPoint = projectedPlaneLeft.Intersect(sectPlaneLeft);
                        var leftRightPointt = projectedPlaneRight.Intersect(sectPlaneLeft);

                        var tLine = leftPoint.NewLine(leftRightPointt);

                        var righPointt = projectedPlaneLeft.Intersect(sectPlaneRight);
                        var rightPoint = projectedPlaneRight.Intersect(sectPlaneRight);

                        var rLine = righPointt.NewLine(rightPoint);

                        var lr = new List<Curve> { tLine, rLine };
                        // Ordered along the beam's right normal, so the first line is the one
                        // StartX is measured to and the last closes the width.
                        lr = lr.OrderCurvesByDirection(analyzedBeam.ParsedBeam.BP.Right.Normal);

                        // StartX is the first line's distance from the beam start, Length is that
                        // line's span across the face, and Width is the gap between the two lines.
                        var markingLine = new MarkingType()
                        {
                          ReferencePlaneID = BtlxFormat.GetRederenceSide(position),
                          Name = "MARKING",
                          StartX = MyUnit.ConvertToMillimetersFromApiWithRounding(lr.FirstOrDefault().DistanceFromStart(analyzedBeam.ParsedBeam.BP)),
                          StartY = 0,
                          Angle = 90,
                          Length = MyUnit.ConvertToMillimetersFromApiWithRounding(leftPoint.DistanceTo(leftRightPointt)),
                          LengthLimited = BTLxXml.BooleanType.no
                        };
                        var width = lr.FirstOrDefault().GetDistanceBetweenParallelLines(lr.LastOrDefault());

                        markingLine.Width = MyUnit.ConvertToMillimetersFromApiWithRounding(width);
                        markingLine.ProcessingQuality = BTLxXml.ProcessingQualityType.automatic;

                        markings.Add(new MarkingAndPositionLines(markingLine));
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }
      catch (Exception) { }

      return markings;
    }
  }
}
