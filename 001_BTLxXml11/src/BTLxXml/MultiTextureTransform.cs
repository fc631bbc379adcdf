using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace BTLxXml {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.design2machine.com")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.design2machine.com", IsNullable=false)]
    public class MultiTextureTransform : X3DTextureTransformNode {
        private List<object> _items;

        private string _containerField;

        public MultiTextureTransform() {
            _items = new List<object>();
            _containerField = "textureTransform";
        }

        [System.Xml.Serialization.XmlElementAttribute("ProtoInstance", typeof(ProtoInstance), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("TextureTransform", typeof(TextureTransform), Order=0)]
        public List<object> Items {
            get {
                return _items;
            }
            set {
                _items = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="NMTOKEN")]
        [System.ComponentModel.DefaultValueAttribute("textureTransform")]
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
