using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BTLxXml {
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.7.3190.0"), DebuggerStepThrough, DesignerCategory("code"), Serializable,
     XmlRoot(Namespace = "http://www.design2machine.com", IsNullable = false),
     XmlType(AnonymousType = true, Namespace = "http://www.design2machine.com")]
    public partial class VolumePickSensor : X3DPickSensorNode {
        private X3DGeometryNode _item;
        private System.Collections.Generic.List<object> _items;
        private string _containerField;

        /// <remarks/>
        public VolumePickSensor() {
            this._items = new System.Collections.Generic.List<object>();
            this._containerField = "children";
        }

        /// <remarks/>
        [XmlElement("IndexedTriangleSet", typeof(IndexedTriangleSet), Order = 0)]
        [XmlElement("Box", typeof(Box), Order = 0)]
        [XmlElement("Cone", typeof(Cone), Order = 0)]
        [XmlElement("Arc2D", typeof(Arc2D), Order = 0)]
        [XmlElement("Disk2D", typeof(Disk2D), Order = 0)]
        [XmlElement("IndexedTriangleStripSet", typeof(IndexedTriangleStripSet), Order = 0)]
        [XmlElement("Circle2D", typeof(Circle2D), Order = 0)]
        [XmlElement("Cylinder", typeof(Cylinder), Order = 0)]
        [XmlElement("ArcClose2D", typeof(ArcClose2D), Order = 0)]
        [XmlElement("Extrusion", typeof(Extrusion), Order = 0)]
        [XmlElement("Text", typeof(Text), Order = 0)]
        [XmlElement("GeoElevationGrid", typeof(GeoElevationGrid), Order = 0)]
        [XmlElement("IndexedQuadSet", typeof(IndexedQuadSet), Order = 0)]
        [XmlElement("IndexedLineSet", typeof(IndexedLineSet), Order = 0)]
        [XmlElement("IndexedFaceSet", typeof(IndexedFaceSet), Order = 0)]
        [XmlElement("IndexedTriangleFanSet", typeof(IndexedTriangleFanSet), Order = 0)]
        [XmlElement("Rectangle2D", typeof(Rectangle2D), Order = 0)]
        [XmlElement("Polyline2D", typeof(Polyline2D), Order = 0)]
        [XmlElement("NurbsCurve", typeof(NurbsCurve), Order = 0)]
        [XmlElement("NurbsPatchSurface", typeof(NurbsPatchSurface), Order = 0)]
        [XmlElement("TriangleSet2D", typeof(TriangleSet2D), Order = 0)]
        [XmlElement("TriangleSet", typeof(TriangleSet), Order = 0)]
        [XmlElement("TriangleFanSet", typeof(TriangleFanSet), Order = 0)]
        [XmlElement("TriangleStripSet", typeof(TriangleStripSet), Order = 0)]
        [XmlElement("LineSet", typeof(LineSet), Order = 0)]
        [XmlElement("NurbsSwungSurface", typeof(NurbsSwungSurface), Order = 0)]
        [XmlElement("Polypoint2D", typeof(Polypoint2D), Order = 0)]
        [XmlElement("Sphere", typeof(Sphere), Order = 0)]
        [XmlElement("NurbsSweptSurface", typeof(NurbsSweptSurface), Order = 0)]
        [XmlElement("PointSet", typeof(PointSet), Order = 0)]
        [XmlElement("NurbsTrimmedSurface", typeof(NurbsTrimmedSurface), Order = 0)]
        [XmlElement("QuadSet", typeof(QuadSet), Order = 0)]
        [XmlElement("ElevationGrid", typeof(ElevationGrid), Order = 0)]
        public X3DGeometryNode Item {
            get => this._item;
            set => this._item = value;
        }

        /// <remarks/>
        [XmlElement("CADLayer", typeof(CADLayer), Order = 1)]
        [XmlElement("Billboard", typeof(Billboard), Order = 1)]
        [XmlElement("Viewport", typeof(Viewport), Order = 1)]
        [XmlElement("CADAssembly", typeof(CADAssembly), Order = 1)]
        [XmlElement("ScreenGroup", typeof(ScreenGroup), Order = 1)]
        [XmlElement("Shape", typeof(Shape), Order = 1)]
        [XmlElement("TransmitterPdu", typeof(TransmitterPdu), Order = 1)]
        [XmlElement("GeoLOD", typeof(GeoLOD), Order = 1)]
        [XmlElement("Collision", typeof(Collision), Order = 1)]
        [XmlElement("EspduTransform", typeof(EspduTransform), Order = 1)]
        [XmlElement("GeoTransform", typeof(GeoTransform), Order = 1)]
        [XmlElement("Anchor", typeof(Anchor), Order = 1)]
        [XmlElement("CADPart", typeof(CADPart), Order = 1)]
        [XmlElement("GeoLocation", typeof(GeoLocation), Order = 1)]
        [XmlElement("HAnimJoint", typeof(HAnimJoint), Order = 1)]
        [XmlElement("Group", typeof(Group), Order = 1)]
        [XmlElement("ReceiverPdu", typeof(ReceiverPdu), Order = 1)]
        [XmlElement("Inline", typeof(Inline), Order = 1)]
        [XmlElement("LayoutGroup", typeof(LayoutGroup), Order = 1)]
        [XmlElement("NurbsSet", typeof(NurbsSet), Order = 1)]
        [XmlElement("LOD", typeof(LOD), Order = 1)]
        [XmlElement("ProtoInstance", typeof(ProtoInstance), Order = 1)]
        [XmlElement("Switch", typeof(Switch), Order = 1)]
        [XmlElement("StaticGroup", typeof(StaticGroup), Order = 1)]
        [XmlElement("Transform", typeof(Transform), Order = 1)]
        [XmlElement("SignalPdu", typeof(SignalPdu), Order = 1)]
        public System.Collections.Generic.List<object> Items {
            get => this._items;
            set => this._items = value;
        }

        /// <remarks/>
        [XmlAttribute(DataType = "NMTOKEN"), DefaultValue("children")]
        public string containerField {
            get => this._containerField;
            set => this._containerField = value;
        }
    }
}
