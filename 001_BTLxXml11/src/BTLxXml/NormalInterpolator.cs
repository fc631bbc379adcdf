using System.ComponentModel;
using System.Xml.Serialization;
namespace BTLxXml {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.design2machine.com")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.design2machine.com", IsNullable=false)]
    public class NormalInterpolator : X3DInterpolatorNode {
        private string _keyValue;

        private string _containerField;

        public NormalInterpolator() {
            _containerField = "children";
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
