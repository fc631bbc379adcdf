namespace BTLxXml {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.design2machine.com")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.design2machine.com", IsNullable=false)]
    public partial class SliderJoint : X3DRigidJointNode {
        
        private string _axis;
        
        private float _maxSeparation;
        
        private float _minSeparation;
        
        private float _sliderForce;
        
        private float _stopBounce;
        
        private float _stopErrorCorrection;
        
        private string _containerField;
        
        public SliderJoint() {
            this._axis = "0 1 0";
            this._maxSeparation = 1F;
            this._minSeparation = 0F;
            this._sliderForce = 0F;
            this._stopBounce = 0F;
            this._stopErrorCorrection = 1F;
            this._containerField = "joints";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("0 1 0")]
        public string axis {
            get {
                return this._axis;
            }
            set {
                this._axis = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(float), "1")]
        public float maxSeparation {
            get {
                return this._maxSeparation;
            }
            set {
                this._maxSeparation = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(float), "0")]
        public float minSeparation {
            get {
                return this._minSeparation;
            }
            set {
                this._minSeparation = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(float), "0")]
        public float sliderForce {
            get {
                return this._sliderForce;
            }
            set {
                this._sliderForce = value;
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
        [System.ComponentModel.DefaultValueAttribute(typeof(float), "1")]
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
