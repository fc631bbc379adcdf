// X3D 3.3 nodes the generated BTLx 1.1 files name (component geometry); only the node types, no fields.
using System.Xml.Serialization;
namespace BTLxXml {
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public abstract partial class X3DNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public abstract partial class X3DChildNode : X3DNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public abstract partial class X3DGeometryNode : X3DNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public abstract partial class X3DColorNode : X3DNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public abstract partial class X3DCoordinateNode : X3DNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public abstract partial class X3DNormalNode : X3DNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public abstract partial class X3DTextureCoordinateNode : X3DNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public abstract partial class X3DAppearanceChildNode : X3DNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public abstract partial class X3DRigidJointNode : X3DNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public abstract partial class X3DVolumeRenderStyleNode : X3DNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public abstract partial class X3DInterpolatorNode : X3DChildNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public abstract partial class X3DShapeNode : X3DChildNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public abstract partial class X3DPickSensorNode : X3DChildNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public abstract partial class X3DBindableNode : X3DChildNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public abstract partial class X3DDragSensorNode : X3DChildNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public abstract partial class X3DEnvironmentalSensorNode : X3DChildNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public abstract partial class X3DGroupingNode : X3DChildNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public abstract partial class X3DKeyDeviceSensorNode : X3DChildNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public abstract partial class X3DLightNode : X3DChildNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public abstract partial class X3DSequencerNode : X3DChildNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public abstract partial class X3DTriggerNode : X3DChildNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class Arc2D : X3DGeometryNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class ArcClose2D : X3DGeometryNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class Box : X3DGeometryNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class Circle2D : X3DGeometryNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class Cone : X3DGeometryNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class Cylinder : X3DGeometryNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class Disk2D : X3DGeometryNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class ElevationGrid : X3DGeometryNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class Extrusion : X3DGeometryNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class GeoElevationGrid : X3DGeometryNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class IndexedQuadSet : X3DGeometryNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class LineSet : X3DGeometryNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class NurbsCurve : X3DGeometryNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class NurbsPatchSurface : X3DGeometryNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class NurbsSweptSurface : X3DGeometryNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class NurbsSwungSurface : X3DGeometryNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class NurbsTrimmedSurface : X3DGeometryNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class QuadSet : X3DGeometryNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class Sphere : X3DGeometryNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class Text : X3DGeometryNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class TriangleFanSet : X3DGeometryNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class TriangleSet : X3DGeometryNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class TriangleSet2D : X3DGeometryNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class TriangleStripSet : X3DGeometryNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class Color : X3DColorNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class ColorRGBA : X3DColorNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class Coordinate : X3DCoordinateNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class CoordinateDouble : X3DCoordinateNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class Anchor : X3DGroupingNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class Billboard : X3DGroupingNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class CADAssembly : X3DGroupingNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class CADLayer : X3DGroupingNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class Collision : X3DGroupingNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class EspduTransform : X3DGroupingNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class GeoLOD : X3DGroupingNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class GeoLocation : X3DGroupingNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class GeoTransform : X3DGroupingNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class Group : X3DGroupingNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class HAnimJoint : X3DGroupingNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class LOD : X3DGroupingNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class ScreenGroup : X3DGroupingNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class Switch : X3DGroupingNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class Transform : X3DGroupingNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class Viewport : X3DGroupingNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class CADPart : X3DChildNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class CollisionCollection : X3DChildNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class NurbsSet : X3DChildNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class ProtoInstance : X3DChildNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class ReceiverPdu : X3DChildNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class SignalPdu : X3DChildNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class TransmitterPdu : X3DChildNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class BallJoint : X3DRigidJointNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class DoubleAxisHingeJoint : X3DRigidJointNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class MotorJoint : X3DRigidJointNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class FloatVertexAttribute : X3DNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class FogCoordinate : X3DNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class Matrix3VertexAttribute : X3DNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class Matrix4VertexAttribute : X3DNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class RigidBody : X3DNode { }
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public partial class MultiTextureCoordinate : X3DTextureCoordinateNode { }
    /// <summary>
    /// XmlSerializer writes and reads each enum member by its exact, case-sensitive name, so the
    /// member names below are the literal attribute texts in the file. Renaming a member changes
    /// the XML; a text that matches no member makes deserialization fail. This enum has a single
    /// member, so "children" is the only containerField text it accepts, and it is also the value
    /// of any unset field of this type, since the first member is the enum's zero value.
    /// </summary>
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public enum containerFieldChoicesGroupLODShapeTransform { children }
    /// <summary>
    /// This enum has one member, so "texCoord" is the only accepted text and also the default of a
    /// field of this type. A document carrying any other containerField text here will not load.
    /// </summary>
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public enum containerFieldChoicesTextureCoordinate { texCoord }
    /// <summary>
    /// This enum has the same single member as the GroupLODShapeTransform choice, but it is a
    /// separate CLR type, so values of the two cannot be assigned to each other without a cast. The
    /// XML text is "children" either way.
    /// </summary>
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public enum containerFieldChoicesX3DUrlObject { children }
    /// <summary>
    /// QUAD is listed first, so it is the zero value and the default of an unset field of this
    /// type. Adding a member in front of it, or reordering the list, silently changes that default.
    /// It also shifts the numeric values, which matters wherever a value is stored or compared as
    /// an integer. Order does not affect the XML, which uses names.
    /// </summary>
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public enum particleSystemGeometryTypeValues { QUAD, LINE, POINT, SPRITE, TRIANGLE, GEOMETRY }
    /// <summary>
    /// The underscored members such as SPHERE_LOCAL and COORD_EYE are written with the underscore
    /// exactly as declared, because no XmlEnum attribute maps them to other text. SPHERE comes
    /// first and is therefore the zero value and default.
    /// </summary>
    [System.Serializable, XmlType(Namespace="http://www.design2machine.com")]
    public enum textureCoordinateGeneratorModeChoices { SPHERE, CAMERASPACENORMAL, CAMERASPACEPOSITION, CAMERASPACEREFLECTIONVECTOR, SPHERE_LOCAL, COORD, COORD_EYE, NOISE, NOISE_EYE, SPHERE_REFLECT, SPHERE_REFLECT_LOCAL }
}
