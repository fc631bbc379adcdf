using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BTLxXml {
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.7.3190.0"), DebuggerStepThrough, DesignerCategory("code"), Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public abstract partial class X3DChaserNode : X3DFollowerNode {
        private double _duration;

        /// <remarks/>
        public X3DChaserNode() {
            this._duration = 1D;
        }

        /// <remarks/>
        [XmlAttribute, DefaultValue(1D)]
        public double duration {
            get => this._duration;
            set => this._duration = value;
        }
    }
}
