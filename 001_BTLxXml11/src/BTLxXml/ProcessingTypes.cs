// BTLx 1.1 processings (design2machine) the writers fill, hand-written in the style of the generated files.
using System.Collections.Generic;
using System.Xml.Serialization;
namespace BTLxXml
{
    /// <summary>
    /// Element Order values fix the sequence in which XmlSerializer writes a type's elements.
    /// Within one class, once any serialized member has an Order, every serialized member must have
    /// one, or serialization fails.
    /// </summary>
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public class TextType : ProcessingType
    {
        [XmlElement(Order = 0)] public double StartX { get; set; }
        [XmlElement(Order = 1)] public double StartY { get; set; }
        [XmlElement(Order = 2)] public double Angle { get; set; }
        [XmlElement(Order = 3)] public AlignmentVerticalType AlignmentVertical { get; set; }
        [XmlElement(Order = 4)] public AlignmentHorizontalType AlignmentHorizontal { get; set; }
        [XmlElement(Order = 5)] public AlignmentHorizontalType AlignmentMultiline { get; set; }
        /// <summary>
        /// Without this initializer the enum's default would make this "yes".
        /// </summary>
        [XmlElement(Order = 6)] public BooleanType TextHeightAuto { get; set; } = BooleanType.no;
        [XmlElement(Order = 7)] public double TextHeight { get; set; }
        /// <summary>
        /// Each string is written as its own Text element with no wrapper; a null list writes none.
        /// </summary>
        [XmlElement("Text", Order = 8)] public List<string> Text { get; set; }
        /// <summary>
        /// The XmlIgnore members below are kept on the object for the writers and never reach the
        /// XML.
        /// </summary>
        [XmlIgnore] public BtlMarkingHorizontalPosition HorizontalPosition { get; set; }
        [XmlIgnore] public BtlMarkingVerticalPosition VerticalPosition { get; set; }
        [XmlIgnore] public BtlMarkingYesNo TextYesNo { get; set; }
        [XmlIgnore] public double ReferenceSideCrossLenght { get; set; }
        [XmlIgnore] public bool RotatedAsOverllaping { get; set; }
        [XmlIgnore] public double QuadrangleTextHeight { get; set; }
    }

    /// <summary>
    /// LengthLimited has no initializer, so it is written as "yes" unless it is set.
    /// </summary>
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public class MarkingType : ProcessingType
    {
        [XmlElement(Order = 0)] public double StartX { get; set; }
        [XmlElement(Order = 1)] public double StartY { get; set; }
        [XmlElement(Order = 2)] public double Angle { get; set; }
        [XmlElement(Order = 3)] public BooleanType LengthLimited { get; set; }
        [XmlElement(Order = 4)] public double Length { get; set; }
        [XmlElement(Order = 5)] public double Width { get; set; }
        /// <summary>
        /// Kept on the object for the writers; not serialized.
        /// </summary>
        [XmlIgnore] public ElveVio.GeometryAnalyzer.Models.MarkingInfo MarkingInfo { get; set; }
    }

    /// <summary>
    /// XmlInclude lets a HouseMortiseType stored where a MortiseType is declared serialize with an
    /// xsi:type instead of failing.
    /// </summary>
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    [XmlInclude(typeof(HouseMortiseType))]
    public class MortiseType : ProcessingType
    {
        [XmlElement(Order = 0)] public double StartX { get; set; }
        [XmlElement(Order = 1)] public double StartY { get; set; }
        [XmlElement(Order = 2)] public double Angle { get; set; }
        [XmlElement(Order = 3)] public double Length { get; set; }
        [XmlElement(Order = 4)] public double Width { get; set; }
        [XmlElement(Order = 5)] public double Depth { get; set; }
        [XmlElement(Order = 6)] public TenonShapeType Shape { get; set; }
        [XmlElement(Order = 7)] public double ShapeRadius { get; set; }
    }

    /// <summary>
    /// The same applies here: a HouseType placed in a TenonType slot serializes with an xsi:type.
    /// </summary>
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    [XmlInclude(typeof(HouseType))]
    public class TenonType : ProcessingType
    {
        /// <summary>
        /// Orientation is not initialized, so an unset tenon is written as start.
        /// </summary>
        [XmlElement(Order = 0)] public OrientationType Orientation { get; set; }
        [XmlElement(Order = 1)] public double StartX { get; set; }
        [XmlElement(Order = 2)] public double StartY { get; set; }
        [XmlElement(Order = 3)] public double StartDepth { get; set; }
        [XmlElement(Order = 4)] public double Angle { get; set; }
        [XmlElement(Order = 5)] public double Inclination { get; set; }
        [XmlElement(Order = 6)] public double Rotation { get; set; }
        [XmlElement(Order = 7)] public double Length { get; set; }
        [XmlElement(Order = 8)] public double Width { get; set; }
        [XmlElement(Order = 9)] public double Height { get; set; }
        [XmlElement(Order = 10)] public TenonShapeType Shape { get; set; }
        [XmlElement(Order = 11)] public double ShapeRadius { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public class DovetailTenonType : ProcessingType
    {
        [XmlElement(Order = 0)] public OrientationType Orientation { get; set; }
        [XmlElement(Order = 1)] public double StartX { get; set; }
        [XmlElement(Order = 2)] public double StartY { get; set; }
        [XmlElement(Order = 3)] public double StartDepth { get; set; }
        [XmlElement(Order = 4)] public double Angle { get; set; }
        [XmlElement(Order = 5)] public double Inclination { get; set; }
        [XmlElement(Order = 6)] public double Rotation { get; set; }
        [XmlElement(Order = 7)] public BooleanType LengthLimitedTop { get; set; }
        [XmlElement(Order = 8)] public BooleanType LengthLimitedBottom { get; set; }
        [XmlElement(Order = 9)] public double Length { get; set; }
        [XmlElement(Order = 10)] public double Width { get; set; }
        [XmlElement(Order = 11)] public double Height { get; set; }
        [XmlElement(Order = 12)] public double ConeAngle { get; set; }
        /// <summary>
        /// Under the XmlSerializer Specified pattern, ConeAngle is written only when this is true;
        /// it starts false, so ConeAngle is left out unless a writer sets it.
        /// </summary>
        [XmlIgnore] public bool ConeAngleSpecified { get; set; }
        [XmlElement(Order = 13)] public TenonShapeType Shape { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public class DovetailMortiseType : ProcessingType
    {
        [XmlElement(Order = 0)] public double StartX { get; set; }
        [XmlElement(Order = 1)] public double StartY { get; set; }
        [XmlElement(Order = 2)] public double StartDepth { get; set; }
        [XmlElement(Order = 3)] public double Angle { get; set; }
        [XmlElement(Order = 4)] public double Inclination { get; set; }
        [XmlElement(Order = 5)] public LimitationTopType LimitationTop { get; set; }
        [XmlElement(Order = 6)] public BooleanType LengthLimitedBottom { get; set; }
        [XmlElement(Order = 7)] public double Length { get; set; }
        [XmlElement(Order = 8)] public double Width { get; set; }
        [XmlElement(Order = 9)] public double Depth { get; set; }
        [XmlElement(Order = 10)] public double ConeAngle { get; set; }
        /// <summary>
        /// The same pattern applies: ConeAngle is omitted while this stays false.
        /// </summary>
        [XmlIgnore] public bool ConeAngleSpecified { get; set; }
        [XmlElement(Order = 11)] public TenonShapeType Shape { get; set; }
        [XmlElement(Order = 12)] public double ShapeRadius { get; set; }
        [XmlElement(Order = 13)] public double StartOffset { get; set; }
        [XmlElement(Order = 14)] public double EndOffset { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public class SimpleScarfType : ProcessingType
    {
        [XmlElement(Order = 0)] public OrientationType Orientation { get; set; }
        [XmlElement(Order = 1)] public double StartX { get; set; }
        [XmlElement(Order = 2)] public double Length { get; set; }
        [XmlElement(Order = 3)] public double DepthRefSide { get; set; }
        [XmlElement(Order = 4)] public double DepthOppSide { get; set; }
        /// <summary>
        /// Written even when it is 0, because value types without a Specified flag are always
        /// serialized.
        /// </summary>
        [XmlElement(Order = 5)] public int NumDrillHole { get; set; }
        [XmlElement(Order = 6)] public double DrillHoleDiam1 { get; set; }
        [XmlElement(Order = 7)] public double DrillHoleDiam2 { get; set; }
    }

    /// <summary>
    /// The contour element is written before the CounterSink attribute's owner closes. CounterSink
    /// is explicitly initialized to no, since the enum's default would be yes.
    /// </summary>
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public class FreeContourType : ProcessingType
    {
        /// <summary>
        /// The property is named Item, but its element name is Contour. A null Item writes no
        /// Contour element.
        /// </summary>
        [XmlElement("Contour", Order = 0)] public FreeContourTypeContour Item { get; set; }
        [XmlAttribute] public BooleanType CounterSink { get; set; } = BooleanType.no;
    }

    // derives from the BX SimpleContourType (no Order in that hierarchy)
    [System.Serializable, XmlType(AnonymousType = true, Namespace = "http://www.design2machine.com")]
    public class FreeContourTypeContour : SimpleContourType
    {
        /// <summary>
        /// DepthBounded has no initializer, so it is written as "yes" unless set. Depth is always
        /// written, as 0 when unset.
        /// </summary>
        [XmlAttribute] public BooleanType DepthBounded { get; set; }
        [XmlAttribute] public double Depth { get; set; }
    }

    // processings named by the XmlInclude / XmlElement lists; nothing fills them
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")] public class DovetailType : ProcessingType { }
    /// <summary>
    /// The empty processings below serialize with only their ProcessingType members.
    /// </summary>
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")] public class GlueAreaType : ProcessingType { }
    /// <summary>
    /// HouseType inherits every TenonType element, so it writes the full tenon sequence under its
    /// own type name.
    /// </summary>
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")] public class HouseType : TenonType { }
    /// <summary>
    /// Likewise, HouseMortiseType writes the full mortise sequence.
    /// </summary>
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")] public class HouseMortiseType : MortiseType { }
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")] public class MillContourType : ProcessingType { }
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")] public class NailContourType : ProcessingType { }
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")] public class PenContourType : ProcessingType { }
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")] public class PlaningAreaType : ProcessingType { }
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")] public class SawContourType : ProcessingType { }
    /// <summary>
    /// Nothing is added here, so an instance writes only what ProcessingType carries.
    /// </summary>
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")] public class TyroleanDovetailType : ProcessingType { }
}
