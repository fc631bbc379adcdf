using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BTLxXml
{
    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.design2machine.com")]
    [XmlRootAttribute(Namespace = "http://www.design2machine.com", IsNullable = false)]
    public class ForcePhysicsModel : X3DParticlePhysicsModelNode
    {

        private string _force;

        private string _containerField;

        /// <remarks/>
        public ForcePhysicsModel()
        {
            this._force = "0 -9.8 0";
            this._containerField = "physics";
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValue("0 -9.8 0")]
        public string force
        {
            get
            {
                return this._force;
            }
            set
            {
                this._force = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "NMTOKEN")]
        [DefaultValue("physics")]
        public string containerField
        {
            get
            {
                return this._containerField;
            }
            set
            {
                this._containerField = value;
            }
        }
    }
}
