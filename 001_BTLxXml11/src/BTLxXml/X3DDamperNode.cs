using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BTLxXml {
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.7.3190.0"), DebuggerStepThrough, DesignerCategory("code"), Serializable, XmlType(Namespace = "http://www.design2machine.com")]
    public abstract partial class X3DDamperNode : X3DFollowerNode {
        private double _tau;
        private float _tolerance;
        private string _order;

        /// <remarks/>
        public X3DDamperNode() {
            this._tau = 0.3D;
            this._tolerance = -1f;
            this._order = "3";
        }

        /// <remarks/>
        [XmlAttribute, DefaultValue(0.3D)]
        public double tau {
            get => this._tau;
            set => this._tau = value;
        }

        /// <remarks/>
        [XmlAttribute, DefaultValue(typeof(float), "-1")]
        public float tolerance {
            get => this._tolerance;
            set => this._tolerance = value;
        }

        /// <remarks/>
        [XmlAttribute(DataType = "integer"), DefaultValue("3")]
        public string order {
            get => this._order;
            set => this._order = value;
        }
    }
}
