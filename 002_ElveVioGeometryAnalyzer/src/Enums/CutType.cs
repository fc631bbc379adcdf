/*
 * Names every machining operation. Unknown comes first, so default(CutType) is Unknown. Members
 * declared in the first list get consecutive values from 0; every alias after them shares the
 * value of its target.
 */
namespace ElveVio.GeometryAnalyzer.Enums
{
    // One vocabulary for the Hundegger, BTLx and Spida writers: a name of one writer is an alias of the same cut in another.
    public enum CutType
    {
        Unknown, MachineOperation, DrillCut, TripleDrillCut, QuadDrillCut, SeatCut, RectHoleCut, Housing, HousingPartial,
        RectOpening, RectOpeningPartial, LongitudinalBoltHole, RectangleMortiseCut, RectangleTenonCut, HipRidgeLineCut, RipCut,
        ArcCut, VCutOperation, BirdMouthSimple, BirdMouthHipValley, BirdMouthSloping, DovetailMortise, DovetailTenon,
        DovetailTenonFromMortiseDetail, TenonCut, ArchTenonCutAtTheEnd, ProfileContourCut, BraceShoulder, LayoutPositionMarkCut,
        RectangularHousing, LogCornerHalfLapping, LogCornerDetail, EndSlot, SlotByGeometry, EndSlotByGeometry, NotchMortise,
        DovetailMortiseByDetail, FreeContour, ScarfSimple, NailingLine,
        /// <summary>
        /// Aliases have equal values, so one switch cannot use both an alias and its target as case
        /// labels. ToString may return any of the equal names.
        /// </summary>
        MachineCut = MachineOperation, JackOrRafterCut = MachineOperation,
        Drill = DrillCut, Drilling = DrillCut, SignatureDrill = TripleDrillCut, Connector = TripleDrillCut,
        SimpleDrill = QuadDrillCut, HoldDown = QuadDrillCut,
        Seat = SeatCut, CounterSunk = RectHoleCut, NotchingCut = RectHoleCut,
        RoundHousing = Housing, HousingCut = Housing, CustomHousing = HousingPartial, DihedralCut = HousingPartial,
        RectangularMachining = RectOpening, MortiseCut = RectOpening, RectangularMachining2 = RectOpeningPartial,
        RoundCornerMortise = RectangleMortiseCut, CircularMortiseCut = RectangleMortiseCut, SquareCornerMortise = RectangleTenonCut,
        Longitudinal = HipRidgeLineCut, CurvedRabet = ArcCut, VCut = VCutOperation, BirdMouthHipValley1 = BirdMouthSloping,
        StraightCutterheadPlaning = ArchTenonCutAtTheEnd, TenonRound = TenonCut, DovetailTenonByDetail = DovetailTenonFromMortiseDetail,
        /// <summary>
        /// Inserting a member before the aliases renumbers every later member along with its
        /// aliases.
        /// </summary>
        ProfileContour = ProfileContourCut, GeometryCutPositions = LayoutPositionMarkCut
    }
}
