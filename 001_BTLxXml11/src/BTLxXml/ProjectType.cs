// BTLx 1.1 project and component types (design2machine), hand-written in the style of the generated files.
using System.Collections.Generic;
using System.Xml.Serialization;
namespace BTLxXml
{
    /// <summary>
    /// Parts is written before Composites. Either one is left out of the XML while it is null.
    /// </summary>
    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public class ProjectType
    {
        [XmlElement(Order = 0)] public ProjectTypeParts Parts { get; set; }
        [XmlElement(Order = 1)] public ProjectTypeComposites Composites { get; set; }
        [XmlAttribute] public string Name { get; set; }
    }

    [System.Serializable, XmlType(AnonymousType = true, Namespace = "http://www.design2machine.com")]
    public class ProjectTypeParts
    {
        /// <summary>
        /// Initialized to an empty list so callers can Add without a null check. Each part becomes
        /// a Part element directly inside Parts.
        /// </summary>
        [XmlElement("Part", Order = 0)] public List<PartType> Part { get; set; } = new List<PartType>();
    }

    [System.Serializable, XmlType(AnonymousType = true, Namespace = "http://www.design2machine.com")]
    public class ProjectTypeComposites
    {
        /// <summary>
        /// All CompositeLayer elements come before any CompositeElement, whatever order they were
        /// added in.
        /// </summary>
        [XmlElement("CompositeLayer", Order = 0)] public List<CompositeLayerType> CompositeLayer { get; set; } = new List<CompositeLayerType>();
        [XmlElement("CompositeElement", Order = 1)] public List<CompositeElementType> CompositeElement { get; set; } = new List<CompositeElementType>();
    }

    // XSD "ComponentType"; the C# name ComponentType is the member-role enum.
    [System.Serializable, XmlType("ComponentType", Namespace = "http://www.design2machine.com")]
    [XmlInclude(typeof(PartType)), XmlInclude(typeof(CompositeModuleType))]
    public abstract class ComponentBaseType
    {
        /// <summary>
        /// The base is abstract and named "ComponentType" in the XML. Its XmlInclude attributes let
        /// PartType and CompositeModuleType serialize wherever this base is declared. Its elements
        /// are written in this order: Transformations, ReferenceSide, Outlines, Processings.
        /// </summary>
        [XmlElement(Order = 0)] public ComponentTypeTransformations Transformations { get; set; }
        [XmlElement(Order = 1)] public ComponentTypeReferenceSide ReferenceSide { get; set; }
        [XmlElement(Order = 2)] public ComponentTypeOutlines Outlines { get; set; }
        [XmlElement(Order = 3)] public ComponentTypeProcessings Processings { get; set; }
        /// <summary>
        /// Numeric attributes have no Specified flags, so each is written even when 0. Null strings
        /// are left out.
        /// </summary>
        [XmlAttribute] public uint SingleMemberNumber { get; set; }
        [XmlAttribute] public string AssemblyNumber { get; set; }
        [XmlAttribute] public string Designation { get; set; }
        [XmlAttribute] public string Annotation { get; set; }
        [XmlAttribute] public string Storey { get; set; }
        /// <summary>
        /// When unset, this takes StoreyType's first member.
        /// </summary>
        [XmlAttribute] public StoreyType StoreyType { get; set; }
        [XmlAttribute] public string Group { get; set; }
        [XmlAttribute] public string Package { get; set; }
        [XmlAttribute] public string Material { get; set; }
        [XmlAttribute] public string TimberGrade { get; set; }
        [XmlAttribute] public string QualityGrade { get; set; }
        [XmlAttribute] public string ElementNumber { get; set; }
        [XmlAttribute] public int Layer { get; set; }
        [XmlAttribute] public string ModuleNumber { get; set; }
        [XmlAttribute] public double Length { get; set; }
        [XmlAttribute] public double Height { get; set; }
        [XmlAttribute] public double Width { get; set; }
        /// <summary>
        /// Internal identifier only; never written.
        /// </summary>
        [XmlIgnore] public int UID { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public class PartType : ComponentBaseType
    {
        /// <summary>
        /// Defaults to 1, so a part written without setting Count reports a single piece.
        /// </summary>
        [XmlAttribute] public uint Count { get; set; } = 1;
        [XmlAttribute] public ProcessingQualityType ProcessingQuality { get; set; }
        /// <summary>
        /// Under the Specified pattern, the ProcessingQuality attribute is written only when this
        /// is true; otherwise it is omitted.
        /// </summary>
        [XmlIgnore] public bool ProcessingQualitySpecified { get; set; }
        /// <summary>
        /// This is the member-role enum, not the XSD component type. It is never written.
        /// </summary>
        [XmlIgnore] public ComponentType MemberRole { get; set; }
        /// <summary>
        /// The parsed beam and sheet are kept for the writers and never serialized.
        /// </summary>
        [XmlIgnore] public ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces.IParsedBeamWithCuts ParsedBeam { get; set; }
        [XmlIgnore] public ElveVio.GeometryAnalyzer.GeometryParsers.PartParsers.IParsedSheat ParsedSheat { get; set; }
        // BoundaryPoints of the sheet; read back through a cast
        [XmlIgnore] public object CornerPoints { get; set; }
    }

    [System.Serializable, XmlType(AnonymousType = true, Namespace = "http://www.design2machine.com")]
    public class ComponentTypeTransformations
    {
        /// <summary>
        /// Each reference becomes a Transformation element; the list starts empty.
        /// </summary>
        [XmlElement("Transformation", Order = 0)] public List<ReferenceType> Transformation { get; set; } = new List<ReferenceType>();
    }

    [System.Serializable, XmlType(AnonymousType = true, Namespace = "http://www.design2machine.com")]
    public class ComponentTypeReferenceSide
    {
        [XmlAttribute] public uint Side { get; set; }
        /// <summary>
        /// Not initialized, so it is written as "yes" unless set.
        /// </summary>
        [XmlAttribute] public BooleanType Align { get; set; }
    }

    [System.Serializable, XmlType(AnonymousType = true, Namespace = "http://www.design2machine.com")]
    public class ComponentTypeOutlines
    {
        [XmlElement("Outline", Order = 0)] public List<ComponentTypeOutlinesOutline> Outline { get; set; } = new List<ComponentTypeOutlinesOutline>();
    }

    [System.Serializable, XmlType(AnonymousType = true, Namespace = "http://www.design2machine.com")]
    public class ComponentTypeOutlinesOutline
    {
        /// <summary>
        /// A null contour or null Apertures is left out. Process defaults to "yes".
        /// </summary>
        [XmlElement("SimpleContour", Order = 0)] public SimpleContourType Item { get; set; }
        [XmlElement(Order = 1)] public OutlineTypeApertures Apertures { get; set; }
        [XmlAttribute] public uint ReferencePlaneID { get; set; }
        [XmlAttribute] public BooleanType Process { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public class OutlineTypeApertures
    {
        /// <summary>
        /// The list is declared as BaseContourType, so each aperture is written as an Aperture
        /// element holding an optional SimpleContour.
        /// </summary>
        [XmlElement("Aperture", Order = 0)] public List<BaseContourType> Aperture { get; set; } = new List<BaseContourType>();
    }

    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public class BaseContourType
    {
        [XmlElement("SimpleContour", Order = 0)] public SimpleContourType Item { get; set; }
        [XmlAttribute] public BooleanType Process { get; set; }
    }

    [System.Serializable, XmlType(AnonymousType = true, Namespace = "http://www.design2machine.com")]
    public class ComponentTypeProcessings : ProcessingsType1 { }

    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public class ReferenceType
    {
        [XmlElement(Order = 0)] public CoordinateSystemType Position { get; set; }
        /// <summary>
        /// GUID is written only when non-null. Position holds the coordinate system.
        /// </summary>
        [XmlAttribute] public string GUID { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public class CoordinateSystemType
    {
        /// <summary>
        /// The origin comes first, then the X and Y direction vectors, in that order.
        /// </summary>
        [XmlElement(Order = 0)] public CoordinateType ReferencePoint { get; set; }
        [XmlElement(Order = 1)] public CoordinateType XVector { get; set; }
        [XmlElement(Order = 2)] public CoordinateType YVector { get; set; }
    }

    // members the ElveVio writers keep on the B11 composite types
    public partial class CompositeLayerType
    {
        /// <summary>
        /// These members join the rest of the partial class and are never serialized.
        /// </summary>
        [XmlIgnore] public ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed.IParsedHost ParsedHost { get; set; }
        [XmlIgnore] public ElveVio.GeometryAnalyzer.ValueObjects.BoundingPlanes BP { get; set; }
    }

    public partial class LogHouseJointType
    {
        /// <summary>
        /// Under the XmlSerializer Specified pattern, a DepthSideLaps member of this class is
        /// written only when this is true.
        /// </summary>
        [XmlIgnore] public bool DepthSideLapsSpecified { get; set; }
    }
}
