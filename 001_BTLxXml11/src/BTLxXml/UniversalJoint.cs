namespace BTLxXml {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.design2machine.com")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.design2machine.com", IsNullable=false)]
    public partial class UniversalJoint : X3DRigidJointNode {
        
        private string _anchorPoint;
        
        private string _axis1;
        
        private string _axis2;
        
        private float _stop1Bounce;
        
        private float _stop1ErrorCorrection;
        
        private float _stop2Bounce;
        
        private float _stop2ErrorCorrection;
        
        private string _containerField;
        
        public UniversalJoint() {
            this._anchorPoint = "0 0 0";
            this._axis1 = "0 0 0";
            this._axis2 = "0 0 0";
            this._stop1Bounce = 0F;
            this._stop1ErrorCorrection = 0.8F;
            this._stop2Bounce = 0F;
            this._stop2ErrorCorrection = 0.8F;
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
        public string axis1 {
            get {
                return this._axis1;
            }
            set {
                this._axis1 = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("0 0 0")]
        public string axis2 {
            get {
                return this._axis2;
            }
            set {
                this._axis2 = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(float), "0")]
        public float stop1Bounce {
            get {
                return this._stop1Bounce;
            }
            set {
                this._stop1Bounce = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(float), "0.8")]
        public float stop1ErrorCorrection {
            get {
                return this._stop1ErrorCorrection;
            }
            set {
                this._stop1ErrorCorrection = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(float), "0")]
        public float stop2Bounce {
            get {
                return this._stop2Bounce;
            }
            set {
                this._stop2Bounce = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(float), "0.8")]
        public float stop2ErrorCorrection {
            get {
                return this._stop2ErrorCorrection;
            }
            set {
                this._stop2ErrorCorrection = value;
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
