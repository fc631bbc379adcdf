using System.ComponentModel;
using System.Xml.Serialization;
namespace BTLxXml {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.design2machine.com")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.design2machine.com", IsNullable=false)]
    public class Shape : X3DShapeNode {
        private containerFieldChoicesGroupLODShapeTransform _containerField;

        public Shape() {
            _containerField = containerFieldChoicesGroupLODShapeTransform.children;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(containerFieldChoicesGroupLODShapeTransform.children)]
        public containerFieldChoicesGroupLODShapeTransform containerField {
            get {
                return _containerField;
            }
            set {
                _containerField = value;
            }
        }
    }
}
