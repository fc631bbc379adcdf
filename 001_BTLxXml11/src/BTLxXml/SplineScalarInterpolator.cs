using System.ComponentModel;
using System.Xml.Serialization;
namespace BTLxXml {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.design2machine.com")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.design2machine.com", IsNullable=false)]
    public class SplineScalarInterpolator : X3DInterpolatorNode {
        private bool _closed;

        private string _keyValue;

        private string _keyVelocity;

        private bool _normalizeVelocity;

        private string _containerField;

        public SplineScalarInterpolator() {
            _closed = false;
            _normalizeVelocity = false;
            _containerField = "children";
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool closed {
            get {
                return _closed;
            }
            set {
                _closed = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string keyValue {
            get {
                return _keyValue;
            }
            set {
                _keyValue = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string keyVelocity {
            get {
                return _keyVelocity;
            }
            set {
                _keyVelocity = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool normalizeVelocity {
            get {
                return _normalizeVelocity;
            }
            set {
                _normalizeVelocity = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="NMTOKEN")]
        [System.ComponentModel.DefaultValueAttribute("children")]
        public string containerField {
            get {
                return _containerField;
            }
            set {
                _containerField = value;
            }
        }
    }
}
