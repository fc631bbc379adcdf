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
    [XmlTypeAttribute(Namespace = "http://www.design2machine.com")]
    public abstract class X3DParticleEmitterNode : X3DNode
    {

        private float _speed;

        private float _variation;

        private float _mass;

        private float _surfaceArea;

        /// <remarks/>
        public X3DParticleEmitterNode()
        {
            this._speed = 0F;
            this._variation = 0.25F;
            this._mass = 0F;
            this._surfaceArea = 0F;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute(typeof(float), "0")]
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
        [DefaultValueAttribute(typeof(float), "0.25")]
        public float variation
        {
            get
            {
                return this._variation;
            }
            set
            {
                this._variation = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute(typeof(float), "0")]
        public float mass
        {
            get
            {
                return this._mass;
            }
            set
            {
                this._mass = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute(typeof(float), "0")]
        public float surfaceArea
        {
            get
            {
                return this._surfaceArea;
            }
            set
            {
                this._surfaceArea = value;
            }
        }
    }
}
