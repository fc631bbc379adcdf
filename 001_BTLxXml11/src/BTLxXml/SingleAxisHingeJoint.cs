namespace BTLxXml {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.design2machine.com")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.design2machine.com", IsNullable=false)]
    public partial class SingleAxisHingeJoint : X3DRigidJointNode {
        
        private string _anchorPoint;
        
        private string _axis;
        
        private float _maxAngle;
        
        private float _minAngle;
        
        private float _stopBounce;
        
        private float _stopErrorCorrection;
        
        private string _containerField;
        
        public SingleAxisHingeJoint() {
            this._anchorPoint = "0 0 0";
            this._axis = "0 0 0";
            this._maxAngle = 3.141593F;
            this._minAngle = -3.141593F;
            this._stopBounce = 0F;
            this._stopErrorCorrection = 0.8F;
            this._containerField = "joints";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("0 0 0")]
        public string anchorPoint {
            get {
                return this._anchorPoint;
            }
            set {
                this._anchorPoint = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("0 0 0")]
        public string axis {
            get {
                return this._axis;
            }
            set {
                this._axis = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(float), "3.141593")]
        public float maxAngle {
            get {
                return this._maxAngle;
            }
            set {
                this._maxAngle = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(float), "-3.141593")]
        public float minAngle {
            get {
                return this._minAngle;
            }
            set {
                this._minAngle = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(float), "0")]
        public float stopBounce {
            get {
                return this._stopBounce;
            }
            set {
                this._stopBounce = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(float), "0.8")]
        public float stopErrorCorrection {
            get {
                return this._stopErrorCorrection;
            }
            set {
                this._stopErrorCorrection = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="NMTOKEN")]
        [System.ComponentModel.DefaultValueAttribute("joints")]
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
