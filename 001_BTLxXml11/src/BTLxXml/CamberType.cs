namespace BTLxXml
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace = "http://www.design2machine.com")]
    public class CamberType
    {

        private uint referencePlaneIDField;

        private double startingPointField;

        private double endPointField;

        private double camberPointField;

        private double camberField;

        /// <remarks/>
        [XmlAttribute()]
        public uint ReferencePlaneID
        {
            get
            {
                return this.referencePlaneIDField;
            }
            set
            {
                this.referencePlaneIDField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public double StartingPoint
        {
            get
            {
                return this.startingPointField;
            }
            set
            {
                this.startingPointField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public double EndPoint
        {
            get
            {
                return this.endPointField;
            }
            set
            {
                this.endPointField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public double CamberPoint
        {
            get
            {
                return this.camberPointField;
            }
            set
            {
                this.camberPointField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public double Camber
        {
            get
            {
                return this.camberField;
            }
            set
            {
                this.camberField = value;
            }
        }
    }
}
