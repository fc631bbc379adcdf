namespace BTLxXml {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.design2machine.com")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.design2machine.com", IsNullable=false)]
    public partial class PrimitivePickSensor : X3DPickSensorNode {
        
        private X3DGeometryNode _item;
        
        private System.Collections.Generic.List<object> _items;
        
        private string _containerField;
        
        public PrimitivePickSensor() {
            this._items = new System.Collections.Generic.List<object>();
            this._containerField = "children";
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Box", typeof(Box), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Sphere", typeof(Sphere), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Cylinder", typeof(Cylinder), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Cone", typeof(Cone), Order=0)]
        public X3DGeometryNode Item {
            get {
                return this._item;
            }
            set {
                this._item = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProtoInstance", typeof(ProtoInstance), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("HAnimJoint", typeof(HAnimJoint), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("NurbsSet", typeof(NurbsSet), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("Group", typeof(Group), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("Inline", typeof(Inline), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("CADPart", typeof(CADPart), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("GeoLOD", typeof(GeoLOD), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("Collision", typeof(Collision), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("EspduTransform", typeof(EspduTransform), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("CADLayer", typeof(CADLayer), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("GeoLocation", typeof(GeoLocation), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("GeoTransform", typeof(GeoTransform), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("Shape", typeof(Shape), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("ScreenGroup", typeof(ScreenGroup), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("SignalPdu", typeof(SignalPdu), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("Viewport", typeof(Viewport), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("TransmitterPdu", typeof(TransmitterPdu), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("Billboard", typeof(Billboard), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("CADAssembly", typeof(CADAssembly), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("ReceiverPdu", typeof(ReceiverPdu), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("LOD", typeof(LOD), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("LayoutGroup", typeof(LayoutGroup), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("StaticGroup", typeof(StaticGroup), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("Transform", typeof(Transform), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("Switch", typeof(Switch), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("Anchor", typeof(Anchor), Order=1)]
        public System.Collections.Generic.List<object> Items {
            get {
                return this._items;
            }
            set {
                this._items = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="NMTOKEN")]
        [System.ComponentModel.DefaultValueAttribute("children")]
        public string containerField {
            get {
                return this._containerField;
            }
            set {
                this._containerField = value;
            }
        }
    }
}
