using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BTLxXml {
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.7.3190.0"), DebuggerStepThrough, DesignerCategory("code"), Serializable,
     XmlRoot(Namespace = "http://www.design2machine.com", IsNullable = false),
     XmlType(AnonymousType = true, Namespace = "http://www.design2machine.com")]
    public partial class PositionDamper : X3DDamperNode {
        private string _initialDestination;
        private string _initialValue;
        private string _containerField;

        /// <remarks/>
        public PositionDamper() {
            this._initialDestination = "0 0 0";
            this._initialValue = "0 0 0";
            this._containerField = "children";
        }

        /// <remarks/>
        [XmlAttribute, DefaultValue("0 0 0")]
        public string initialDestination {
            get => this._initialDestination;
            set => this._initialDestination = value;
        }

        /// <remarks/>
        [XmlAttribute, DefaultValue("0 0 0")]
        public string initialValue {
            get => this._initialValue;
            set => this._initialValue = value;
        }

        /// <remarks/>
        [XmlAttribute(DataType = "NMTOKEN"), DefaultValue("children")]
        public string containerField {
            get => this._containerField;
            set => this._containerField = value;
        }
    }
}
