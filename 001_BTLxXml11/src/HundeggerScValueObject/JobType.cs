// Hundegger SC1 job types (JobType and the operations) the Sc1 writer fills, written in the style of PartType.cs.
namespace HundeggerScValueObject
{
    using System.Xml.Serialization;

    /// <summary>
    /// XmlSerializer writes this as the root Job element, and IsNullable = false means a null root
    /// gets no xsi:nil form. All members are public read/write properties, which the serializer
    /// needs both to write and to read back.
    /// </summary>
    [System.Serializable, XmlRoot("Job", IsNullable = false)]
    public class JobType
    {
        /// <summary>
        /// Writes an AttDefs wrapper with one AttDef child per entry. A null array omits the
        /// wrapper, and an empty one writes it with no children.
        /// </summary>
        [XmlArray("AttDefs"), XmlArrayItem("AttDef")] public AttDefType[] AttDefs { get; set; }
        /// <summary>
        /// Same wrapper rule as AttDefs: a Parts element holding one Part element per entry.
        /// </summary>
        [XmlArray("Parts"), XmlArrayItem("Part")] public PartType[] Parts { get; set; }
        /// <summary>
        /// Operator becomes an attribute of Job, and a null string leaves the attribute out.
        /// </summary>
        [XmlAttribute] public string Operator { get; set; }
    }

    [System.Serializable]
    public class AttDefType
    {
        /// <summary>
        /// Enum attributes are written as the member name, so User_Attribut_3 appears as that text.
        /// Title and Hint are left out when null.
        /// </summary>
        [XmlAttribute] public UserAttDefEnumerateType Name { get; set; }
        [XmlAttribute] public string Title { get; set; }
        [XmlAttribute] public string Hint { get; set; }
    }

    [System.Serializable]
    public class OperationsType
    {
        /// <summary>
        /// Items holds the operations in output order. Each element's name comes from the choice
        /// value at the same index in OperationChoiseTypeArray, not from the item type alone, so
        /// both arrays must have the same length. For example, Items = { sawCut, seatCut } with
        /// choices { SawCut, Lap } writes a SawCut element and then a Lap element. A choice whose
        /// mapped type differs from the item's type makes serialization fail, and reading fills
        /// both arrays.
        /// </summary>
        [XmlElement("ArchCut", typeof(ArchCutType))]
        [XmlElement("BirdsMouth", typeof(BirdsMouthType))]
        [XmlElement("BraceShoulder", typeof(BraceShoulderType))]
        [XmlElement("Contour", typeof(ContourType))]
        [XmlElement("DovetailMortise", typeof(DovetailMortiseType))]
        [XmlElement("DovetailTenon", typeof(DovetailTenonType))]
        [XmlElement("Drilling", typeof(DrillingType))]
        [XmlElement("HipRidgeCut", typeof(HipRidgeCutType))]
        [XmlElement("Housing", typeof(HousingType))]
        [XmlElement("Lap", typeof(SeatCutType))]
        [XmlElement("LayoutLine", typeof(LayoutLineType))]
        [XmlElement("Marking", typeof(MarkingType))]
        [XmlElement("Mortise", typeof(MortiseType))]
        [XmlElement("ProfileContour", typeof(ProfileContourType))]
        [XmlElement("SawCut", typeof(SawCutType))]
        [XmlElement("SlopingBirdsmouth", typeof(SlopingBirdsmouthType))]
        [XmlElement("Tenon", typeof(TenonType))]
        [XmlElement("TextOutput", typeof(HHTextType))]
        [XmlElement("VCut", typeof(VCutType))]
        [XmlElement("ValleyRafterBirdsmouth", typeof(ValleyRafterBirdsmouthType))]
        [XmlChoiceIdentifier("OperationChoiseTypeArray")]
        public object[] Items { get; set; }
        /// <summary>
        /// XmlIgnore keeps the choice array out of the XML; it only names the Items entries.
        /// </summary>
        [XmlIgnore] public ItemsChoiceType[] OperationChoiseTypeArray { get; set; }
    }

    /// <summary>
    /// Each member name must equal one XmlElement name on Items, because the serializer pairs them
    /// by name. Renaming only one side breaks that pairing. IncludeInSchema = false keeps the enum
    /// out of generated schemas.
    /// </summary>
    [System.Serializable, XmlType(IncludeInSchema = false)]
    public enum ItemsChoiceType { ArchCut, BirdsMouth, BraceShoulder, Contour, DovetailMortise, DovetailTenon, Drilling, HipRidgeCut, Housing, Lap, LayoutLine, Marking, Mortise, ProfileContour, SawCut, SlopingBirdsmouth, Tenon, TextOutput, VCut, ValleyRafterBirdsmouth }

    // ReferenceSide and LengthMeas shared by the operations
    [System.Serializable]
    public abstract class OperationBaseType
    {
        /// <summary>
        /// Being value types, these have no null state and are always written, as 0 when never set.
        /// Only properties with a Specified flag can be left out.
        /// </summary>
        [XmlAttribute] public int ReferenceSide { get; set; }
        [XmlAttribute] public double LengthMeas { get; set; }
    }

    [System.Serializable]
    public class SawCutType : OperationBaseType
    {
        [XmlAttribute] public double Angle { get; set; }
        [XmlAttribute] public double Bevel { get; set; }
        /// <summary>
        /// Written as Left or Right, and an unset value is Left, the member with value 0.
        /// </summary>
        [XmlAttribute] public PartEndEnumerationType Orientation { get; set; }
    }

    [System.Serializable]
    public class SeatCutType : OperationBaseType
    {
        [XmlAttribute] public double Angle { get; set; }
        [XmlAttribute] public double Bevel { get; set; }
        [XmlAttribute] public double CrossMeas1 { get; set; }
        [XmlAttribute] public double CrossMeas2 { get; set; }
        [XmlAttribute] public double Length { get; set; }
        [XmlAttribute] public LeftCenterRightEnumerationType LengthOrientation { get; set; }
        [XmlAttribute] public double Rotation { get; set; }
        /// <summary>
        /// Written as the text False or True, and unset means False.
        /// </summary>
        [XmlAttribute] public HHBooleanType SplinterFree { get; set; }
    }

    [System.Serializable]
    public class BirdsMouthType : OperationBaseType
    {
        [XmlAttribute] public double Depth { get; set; }
        [XmlAttribute] public double RoofSlopeAngle { get; set; }
        [XmlAttribute] public HHBooleanType RafterSpikeDrilling { get; set; }
        [XmlAttribute] public HHBooleanType SplinterFree { get; set; }
    }

    [System.Serializable]
    public class DrillingType : OperationBaseType
    {
        [XmlAttribute] public double Angle { get; set; }
        [XmlAttribute] public double Bevel { get; set; }
        [XmlAttribute] public double CrossMeas1 { get; set; }
        [XmlAttribute] public double CrossMeas2 { get; set; }
        [XmlAttribute] public double DrillDiam { get; set; }
        /// <summary>
        /// HoleDepth, CountersinkDiam and CountersinkDepth have no Specified flags, so each is
        /// written even when 0.
        /// </summary>
        [XmlAttribute] public double HoleDepth { get; set; }
        [XmlAttribute] public double CountersinkDiam { get; set; }
        [XmlAttribute] public double CountersinkDepth { get; set; }
        [XmlAttribute] public HHBooleanType SplinterFree { get; set; }
    }

    [System.Serializable]
    public class HousingType : OperationBaseType
    {
        [XmlAttribute] public double Angle { get; set; }
        [XmlAttribute] public double Bevel { get; set; }
        [XmlAttribute] public double CrossMeas1 { get; set; }
        [XmlAttribute] public double CrossMeas2 { get; set; }
        [XmlAttribute] public double Length { get; set; }
        /// <summary>
        /// LengthOrientation and WidthOrientation are independent, and each defaults to Left when
        /// unset.
        /// </summary>
        [XmlAttribute] public LeftCenterRightEnumerationType LengthOrientation { get; set; }
        [XmlAttribute] public double Width { get; set; }
        [XmlAttribute] public LeftCenterRightEnumerationType WidthOrientation { get; set; }
        [XmlAttribute] public double Rotation { get; set; }
        [XmlAttribute] public HHBooleanType SplinterFree { get; set; }
    }

    [System.Serializable]
    public class MortiseType : OperationBaseType
    {
        [XmlAttribute] public double Angle { get; set; }
        [XmlAttribute] public double CrossMeas { get; set; }
        /// <summary>
        /// This follows XmlSerializer's Specified pattern: CrossMeas is written only while
        /// CrossMeasSpecified is true, so setting CrossMeas alone is not enough. On reading, the
        /// flag becomes true when the attribute is present.
        /// </summary>
        [XmlIgnore] public bool CrossMeasSpecified { get; set; }
        [XmlAttribute] public double Length { get; set; }
        [XmlAttribute] public LeftCenterRightEnumerationType LengthLocation { get; set; }
        [XmlAttribute] public double Width { get; set; }
        [XmlAttribute] public double Depth { get; set; }
        /// <summary>
        /// Shape defaults to Square. CornerRadius has no Specified flag, so every mortise writes a
        /// radius attribute, 0 when unset.
        /// </summary>
        [XmlAttribute] public CornerEnumerationType Shape { get; set; }
        [XmlAttribute] public double CornerRadius { get; set; }
    }

    [System.Serializable]
    public class MarkingType : OperationBaseType
    {
        [XmlAttribute] public double CrossMeas { get; set; }
        /// <summary>
        /// CrossMeas and DoubleMarkingDist each have their own flag, so a marking can carry either
        /// attribute, both or neither.
        /// </summary>
        [XmlIgnore] public bool CrossMeasSpecified { get; set; }
        [XmlAttribute] public double DoubleMarkingDist { get; set; }
        [XmlIgnore] public bool DoubleMarkingDistSpecified { get; set; }
    }

    [System.Serializable]
    public class LayoutLineType : OperationBaseType
    {
        /// <summary>
        /// Written as Qmin or Qmax, and unset is Qmin.
        /// </summary>
        [XmlAttribute] public ReferenceEdgeEnumerationType ReferenceEdge { get; set; }
        [XmlAttribute] public LayoutTypeEnumeration LayoutType { get; set; }
        /// <summary>
        /// Unlike MarkingType, DoubleMarkingDist here has no Specified flag, so it is always
        /// written.
        /// </summary>
        [XmlAttribute] public double DoubleMarkingDist { get; set; }
    }

    [System.Serializable]
    public class ArchCutType : OperationBaseType
    {
        [XmlAttribute] public double Length { get; set; }
        [XmlAttribute] public LeftCenterRightEnumerationType LengthOrientation { get; set; }
        [XmlAttribute] public double Depth { get; set; }
    }

    [System.Serializable]
    public class HipRidgeCutType : OperationBaseType
    {
        [XmlAttribute] public double Angle1 { get; set; }
        [XmlAttribute] public double Angle2 { get; set; }
        [XmlAttribute] public double CrossMeas { get; set; }
        [XmlAttribute] public double HipHeight { get; set; }
    }

    [System.Serializable]
    public class VCutType : OperationBaseType
    {
        [XmlAttribute] public PartEndEnumerationType Orientation { get; set; }
        [XmlAttribute] public double Angle1 { get; set; }
        [XmlAttribute] public double Bevel1 { get; set; }
        [XmlAttribute] public double Angle2 { get; set; }
        [XmlAttribute] public double Bevel2 { get; set; }
        /// <summary>
        /// None of the angle, bevel or cross measure attributes is optional, so all six are written
        /// even when 0.
        /// </summary>
        [XmlAttribute] public double CrossMeas1 { get; set; }
        [XmlAttribute] public double CrossMeas2 { get; set; }
    }

    [System.Serializable]
    public class DovetailTenonType : OperationBaseType
    {
        [XmlAttribute] public PartEndEnumerationType Orientation { get; set; }
        [XmlAttribute] public double Angle { get; set; }
        [XmlAttribute] public double Bevel { get; set; }
        [XmlAttribute] public double Rotation { get; set; }
        [XmlAttribute] public double CrossMeas { get; set; }
        [XmlAttribute] public double Length { get; set; }
        [XmlAttribute] public double Width { get; set; }
        [XmlAttribute] public double Depth { get; set; }
        [XmlAttribute] public double Cone { get; set; }
        [XmlAttribute] public double MiddlePlane { get; set; }
        [XmlAttribute] public double Offset { get; set; }
    }

    [System.Serializable]
    public class DovetailMortiseType : OperationBaseType
    {
        [XmlAttribute] public ReferenceEdgeEnumerationType ReferenceEdge { get; set; }
        [XmlAttribute] public double Rotation { get; set; }
        [XmlAttribute] public double CrossMeas { get; set; }
        [XmlAttribute] public double Width { get; set; }
        [XmlAttribute] public double Depth { get; set; }
        [XmlAttribute] public double AddDepth { get; set; }
        [XmlAttribute] public double Cone { get; set; }
        [XmlAttribute] public double MiddlePlane { get; set; }
    }

    [System.Serializable]
    public class TenonType : OperationBaseType
    {
        [XmlAttribute] public PartEndEnumerationType Orientation { get; set; }
        [XmlAttribute] public double Angle { get; set; }
        [XmlAttribute] public double Bevel { get; set; }
        [XmlAttribute] public double Rotation { get; set; }
        [XmlAttribute] public double CrossMeas { get; set; }
        [XmlAttribute] public double Length { get; set; }
        [XmlAttribute] public double Width { get; set; }
        [XmlAttribute] public double Depth { get; set; }
        [XmlAttribute] public double BackCut { get; set; }
        [XmlAttribute] public CornerEnumerationType Shape { get; set; }
        [XmlAttribute] public double CornerRadius { get; set; }
        /// <summary>
        /// When this is false, CornerRadius is omitted; MortiseType has no such flag, so only
        /// tenons can leave the radius out.
        /// </summary>
        [XmlIgnore] public bool CornerRadiusSpecified { get; set; }
    }

    [System.Serializable]
    public class ProfileContourType : OperationBaseType
    {
        [XmlAttribute] public PartEndEnumerationType Orientation { get; set; }
        [XmlAttribute] public double Angle { get; set; }
        [XmlAttribute] public double StartDepth { get; set; }
        [XmlAttribute] public double EndDepth { get; set; }
        [XmlAttribute] public double ContourLength { get; set; }
        [XmlAttribute] public double StartOffset { get; set; }
        [XmlAttribute] public double EndOffset { get; set; }
        [XmlAttribute] public double CenterOffset { get; set; }
        [XmlAttribute] public double OffsetDepth { get; set; }
        /// <summary>
        /// ArcQuantity is an int, so it is written without a fractional part; FirstArc defaults to
        /// Concave.
        /// </summary>
        [XmlAttribute] public int ArcQuantity { get; set; }
        [XmlAttribute] public FirstArcEnumerationType FirstArc { get; set; }
    }

    [System.Serializable]
    public class BraceShoulderType : OperationBaseType
    {
        [XmlAttribute] public PartEndEnumerationType Orientation { get; set; }
        [XmlAttribute] public double Angle { get; set; }
        [XmlAttribute] public double Depth1 { get; set; }
        [XmlAttribute] public double Depth2 { get; set; }
        [XmlAttribute] public HHBooleanType SplinterFree { get; set; }
    }

    [System.Serializable]
    public class HHTextType : OperationBaseType
    {
        [XmlAttribute] public double CrossMeas { get; set; }
        /// <summary>
        /// CrossMeas and TextPlacement are optional through their Specified flags. TextAlignment
        /// and TextDirection are always written, and TextDirection is always Normal because its
        /// enum has one member.
        /// </summary>
        [XmlIgnore] public bool CrossMeasSpecified { get; set; }
        [XmlAttribute] public string Text { get; set; }
        [XmlAttribute] public LeftCenterRightEnumerationType TextAlignment { get; set; }
        [XmlAttribute] public TextDirectionEnumerationType TextDirection { get; set; }
        [XmlAttribute] public TextPlacementEnumerationType TextPlacement { get; set; }
        [XmlIgnore] public bool TextPlacementSpecified { get; set; }
        /// <summary>
        /// This font size enum comes from the marking configuration types and, like the local
        /// enums, is written by member name.
        /// </summary>
        [XmlAttribute] public ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.FontSizeEnumerationType FontSize { get; set; }
    }

    [System.Serializable]
    public class ContourType : OperationBaseType
    {
        /// <summary>
        /// With no XML attribute, ContourPoint is written as a child element named ContourPoint,
        /// and a null value omits it.
        /// </summary>
        public ContourPointType ContourPoint { get; set; }
        /// <summary>
        /// There is no choice identifier here, so each item's runtime type picks its element name
        /// in array order: ParameterSpeedType becomes ParameterSpeed and ContourLineType becomes
        /// Line. An item of any other type makes serialization fail.
        /// </summary>
        [XmlElement("ParameterSpeed", typeof(ParameterSpeedType))]
        [XmlElement("ParameterDepth", typeof(ParameterDepthType))]
        [XmlElement("ParameterRadiusCorrection", typeof(ParameterRadiusCorrectionType))]
        [XmlElement("Line", typeof(ContourLineType))]
        public object[] Items { get; set; }
        [XmlAttribute] public double CrossMeas1 { get; set; }
        [XmlAttribute] public double CrossMeas2 { get; set; }
        [XmlAttribute] public HHBooleanType DisplayWorkingPlane { get; set; }
    }

    [System.Serializable]
    public class ContourPointType
    {
        [XmlAttribute] public double PointX { get; set; }
        [XmlAttribute] public double PointY { get; set; }
        [XmlAttribute] public double PointZ { get; set; }
        /// <summary>
        /// When this is false, PointZ is omitted, so the point carries only PointX and PointY.
        /// </summary>
        [XmlIgnore] public bool PointZSpecified { get; set; }
    }

    [System.Serializable] public class ParameterSpeedType { [XmlAttribute] public double Speed { get; set; } }
    [System.Serializable] public class ParameterDepthType { [XmlAttribute] public double Depth { get; set; } }
    /// <summary>
    /// RadiusOffset is written as RpLeft or RpRight, and it is RpLeft when unset.
    /// </summary>
    [System.Serializable] public class ParameterRadiusCorrectionType { [XmlAttribute] public RadiusCorrectionEnumerationType RadiusOffset { get; set; } }
    /// <summary>
    /// A Line element carries only its end point coordinates as attributes.
    /// </summary>
    [System.Serializable] public class ContourLineType { [XmlAttribute] public double EndPointX { get; set; } [XmlAttribute] public double EndPointY { get; set; } }

    /// <summary>
    /// Member order sets each enum's default: the first member is the value of an unset property,
    /// such as False, Left, Square or Qmin.
    /// </summary>
    [System.Serializable] public enum HHBooleanType { False, True }
    [System.Serializable] public enum PartDimensionEnumerationType { Rectangular, IBeam }
    [System.Serializable] public enum PartEndEnumerationType { Left, Right }
    [System.Serializable] public enum ReliefCutEnumerationType { No, Yes }
    [System.Serializable] public enum CornerEnumerationType { Square, Round, Radius }
    [System.Serializable] public enum FirstArcEnumerationType { Concave, Convex }
    [System.Serializable] public enum LayoutTypeEnumeration { Arrow, X }
    [System.Serializable] public enum LeftCenterRightEnumerationType { Left, Center, Right }
    [System.Serializable] public enum RadiusCorrectionEnumerationType { RpLeft, RpRight }
    [System.Serializable] public enum ReferenceEdgeEnumerationType { Qmin, Qmax }
    [System.Serializable] public enum TextDirectionEnumerationType { Normal }
    [System.Serializable] public enum TextPlacementEnumerationType { Left, Center, Right }
    /// <summary>
    /// These names are the exact attribute text, underscores included.
    /// </summary>
    [System.Serializable] public enum UserAttDefEnumerateType { User_Attribut_1, User_Attribut_2, User_Attribut_3, User_Attribut_4, User_Attribut_5 }
}
