// ComponentType (member role) for the callers that do not import BTLxXml (HelperUtils, LayerM).
global using ComponentType = BTLxXml.ComponentType;
// BTLx 1.1 simple types (design2machine) the schema classes and the BTLx writers use.
using System.Xml.Serialization;
namespace BTLxXml
{
    /// <summary>
    /// Every enum in this file is written as its member name in the design2machine namespace,
    /// unless an XmlEnum attribute gives another text. BooleanType's first member is yes, so an
    /// unset BooleanType property serializes as "yes".
    /// </summary>
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public enum BooleanType { yes, no }
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public enum OrientationType { start, end }
    /// <summary>
    /// Because automatic is the first member, it is the value of any unset property of this type.
    /// </summary>
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public enum ProcessingQualityType { automatic, visible, fast }
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public enum RecessType { automatic, manual }
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public enum ContourRecessType { automatic, noPassOver, passOverStart, passOverEnd, passOverAll }
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public enum ChamferExitType { orthogonal, angular, round }
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public enum LocationType { bottomRail, topRail, bottomRailAngled, topRailAngled, horizontalComponent, verticalComponent, angledComponent }
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public enum EndType { rectangularCut, angledCut, doubleCut }
    /// <summary>
    /// Identifiers cannot contain dots, so XmlEnum maps Item10 to "1.0" and Item11 to "1.1".
    /// </summary>
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public enum BTLxVersion { [XmlEnum("1.0")] Item10, [XmlEnum("1.1")] Item11 }
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public enum AlignmentHorizontalType { left, center, right }
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public enum AlignmentVerticalType { bottom, center, top }
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public enum ArcShapeType { convex, concave }
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public enum TenonShapeType { automatic, square, round, rounded, radius }
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public enum LimitationTopType { limited, unlimited, pocket }
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public enum LogLapPositionType { symmetric, [XmlEnum("forward")] start, [XmlEnum("backward")] end }
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public enum StoreyType { [XmlEnum("")] Item, ceiling, roof, wall }
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public enum EdgePositionType { refedge, oppedge }
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public enum PremillType { angular, round }
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public enum ScarfShapeType { refside, oppside }
    /// <summary>
    /// The @ only escapes the C# keyword; the member's name, and so its XML text, is "double".
    /// </summary>
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public enum StepShapeType { @double, step, heel, taperedheel }
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public enum ToolPositionType { left, center, right }

    // JackRafterCut orientation values as SpidaFormat compares them
    public static class JackRafterCutType_Orientation
    {
        /// <summary>
        /// These are compile-time constants equal to the OrientationType members, so comparing
        /// against them is the same as comparing against OrientationType directly.
        /// </summary>
        public const OrientationType start = OrientationType.start;
        public const OrientationType end = OrientationType.end;
    }

    // Text label placement of the marking configuration (TextPositioningRule *Btl ints are cast to these)
    public enum BtlMarkingYesNo { no, yes }
    /// <summary>
    /// These enums have no XmlType and sit only on XmlIgnore properties, so they are never written.
    /// The member order defines the integer cast: 0 gives no and 1 gives yes.
    /// </summary>
    public enum BtlMarkingVerticalPosition { bottom, center, top }
    /// <summary>
    /// Cast values map 0, 1 and 2 to start, center and end of element, and to bottom, center and
    /// top.
    /// </summary>
    public enum BtlMarkingHorizontalPosition { startOfElement, centerOfElement, endOfElement }

    // Role of a member in its frame (not the XSD ComponentType, which is ComponentBaseType): PartType.MemberRole.
    public enum ComponentType { Invalid, BottomPlate, TopPlate, Stud, VerticalStud, HorizontalStud, VerticalNailer, HorizontalNailer, Nailer,
        /// <summary>
        /// Invalid is the first member, so a PartType's MemberRole holds it until the role is set.
        /// </summary>
        VerticalSiding, HorizontalSiding, Siding, Sheathing, Panel, Membrane, Insulation, WIS }
}
