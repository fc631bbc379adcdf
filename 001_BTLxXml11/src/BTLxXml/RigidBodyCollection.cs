namespace BTLxXml {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.design2machine.com")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.design2machine.com", IsNullable=false)]
    public partial class RigidBodyCollection : X3DChildNode {
        
        private System.Collections.Generic.List<object> _items;
        
        private bool _autoDisable;
        
        private float _constantForceMix;
        
        private float _contactSurfaceThickness;
        
        private float _disableAngularSpeed;
        
        private float _disableLinearSpeed;
        
        private double _disableTime;
        
        private bool _enabled;
        
        private float _errorCorrection;
        
        private string _gravity;
        
        private string _iterations;
        
        private float _maxCorrectionSpeed;
        
        private bool _preferAccuracy;
        
        private string _containerField;
        
        public RigidBodyCollection() {
            _items = new System.Collections.Generic.List<object>();
            this._autoDisable = false;
            this._constantForceMix = 0.0001F;
            this._contactSurfaceThickness = 0F;
            this._disableAngularSpeed = 0F;
            this._disableLinearSpeed = 0F;
            this._disableTime = 0D;
            this._enabled = true;
            this._errorCorrection = 0.8F;
            this._gravity = "0 -9.8 0";
            this._iterations = "10";
            this._maxCorrectionSpeed = -1F;
            this._preferAccuracy = false;
            this._containerField = "children";
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProtoInstance", typeof(ProtoInstance), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("RigidBody", typeof(RigidBody), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("SliderJoint", typeof(SliderJoint), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("DoubleAxisHingeJoint", typeof(DoubleAxisHingeJoint), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("SingleAxisHingeJoint", typeof(SingleAxisHingeJoint), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("BallJoint", typeof(BallJoint), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("MotorJoint", typeof(MotorJoint), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("CollisionCollection", typeof(CollisionCollection), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("UniversalJoint", typeof(UniversalJoint), Order=0)]
        public System.Collections.Generic.List<object> Items {
            get {
                return this._items;
            }
            set {
                this._items = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool autoDisable {
            get {
                return this._autoDisable;
            }
            set {
                this._autoDisable = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(float), "0.0001")]
        public float constantForceMix {
            get {
                return this._constantForceMix;
            }
            set {
                this._constantForceMix = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(float), "0")]
        public float contactSurfaceThickness {
            get {
                return this._contactSurfaceThickness;
            }
            set {
                this._contactSurfaceThickness = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(float), "0")]
        public float disableAngularSpeed {
            get {
                return this._disableAngularSpeed;
            }
            set {
                this._disableAngularSpeed = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(float), "0")]
        public float disableLinearSpeed {
            get {
                return this._disableLinearSpeed;
            }
            set {
                this._disableLinearSpeed = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double disableTime {
            get {
                return this._disableTime;
            }
            set {
                this._disableTime = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool enabled {
            get {
                return this._enabled;
            }
            set {
                this._enabled = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(float), "0.8")]
        public float errorCorrection {
            get {
                return this._errorCorrection;
            }
            set {
                this._errorCorrection = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("0 -9.8 0")]
        public string gravity {
            get {
                return this._gravity;
            }
            set {
                this._gravity = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        [System.ComponentModel.DefaultValueAttribute("10")]
        public string iterations {
            get {
                return this._iterations;
            }
            set {
                this._iterations = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(float), "-1")]
        public float maxCorrectionSpeed {
            get {
                return this._maxCorrectionSpeed;
            }
            set {
                this._maxCorrectionSpeed = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool preferAccuracy {
            get {
                return this._preferAccuracy;
            }
            set {
                this._preferAccuracy = value;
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
