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
    public class BoundaryEnhancementVolumeStyle : X3DComposableVolumeRenderStyleNode
    {

        private float _boundaryOpacity;

        private float _opacityFactor;

        private float _retainedOpacity;

        private string _containerField;

        /// <remarks/>
        public BoundaryEnhancementVolumeStyle()
        {
            this._boundaryOpacity = 0.9F;
            this._opacityFactor = 2F;
            this._retainedOpacity = 0.2F;
            this._containerField = "renderStyle";
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute(typeof(float), "0.9")]
        public float boundaryOpacity
        {
            get
            {
                return this._boundaryOpacity;
            }
            set
            {
                this._boundaryOpacity = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute(typeof(float), "2")]
        public float opacityFactor
        {
            get
            {
                return this._opacityFactor;
            }
            set
            {
                this._opacityFactor = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute(typeof(float), "0.2")]
        public float retainedOpacity
        {
            get
            {
                return this._retainedOpacity;
            }
            set
            {
                this._retainedOpacity = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "NMTOKEN")]
        [DefaultValue("renderStyle")]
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
