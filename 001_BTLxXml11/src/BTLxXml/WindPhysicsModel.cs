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
    public class WindPhysicsModel : X3DParticlePhysicsModelNode
    {

        private string _direction;

        private float _gustiness;

        private float _speed;

        private float _turbulence;

        private string _containerField;

        /// <remarks/>
        public WindPhysicsModel()
        {
            this._direction = "1 0 0";
            this._gustiness = 0.1F;
            this._speed = 0.1F;
            this._turbulence = 0F;
            this._containerField = "physics";
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValue("1 0 0")]
        public string direction
        {
            get
            {
                return this._direction;
            }
            set
            {
                this._direction = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute(typeof(float), "0.1")]
        public float gustiness
        {
            get
            {
                return this._gustiness;
            }
            set
            {
                this._gustiness = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute(typeof(float), "0.1")]
        public float speed
        {
            get
            {
                return this._speed;
            }
            set
            {
                this._speed = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute(typeof(float), "0")]
        public float turbulence
        {
            get
            {
                return this._turbulence;
            }
            set
            {
                this._turbulence = value;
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
