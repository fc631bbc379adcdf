using System.ComponentModel;
using System.Xml.Serialization;
namespace BTLxXml {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.design2machine.com")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.design2machine.com", IsNullable=false)]
    public class PlaneSensor : X3DDragSensorNode {
        private string _axisRotation;

        private string _maxPosition;

        private string _minPosition;

        private string _offset;

        private string _containerField;

        public PlaneSensor() {
            _axisRotation = "0 1 0 0";
            _maxPosition = "-1 -1";
            _minPosition = "0 0";
            _offset = "0 0 0";
            _containerField = "children";
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("0 1 0 0")]
        public string axisRotation {
            get {
                return _axisRotation;
            }
            set {
                _axisRotation = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("-1 -1")]
        public string maxPosition {
            get {
                return _maxPosition;
            }
            set {
                _maxPosition = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("0 0")]
        public string minPosition {
            get {
                return _minPosition;
            }
            set {
                _minPosition = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("0 0 0")]
        public string offset {
            get {
                return _offset;
            }
            set {
                _offset = value;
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
