using System.ComponentModel;
using System.Xml.Serialization;
namespace BTLxXml {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.design2machine.com")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.design2machine.com", IsNullable=false)]
    public class EaseInEaseOut :X3DChildNode {
        private string _easeInEaseOut;

        private string _key;

        private string _containerField;

        public EaseInEaseOut() {
            _containerField = "children";
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string easeInEaseOut {
            get {
                return _easeInEaseOut;
            }
            set {
                _easeInEaseOut = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key {
            get {
                return _key;
            }
            set {
                _key = value;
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
