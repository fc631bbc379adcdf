namespace BTLxXml
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.design2machine.com")]
    public class AlignmentType
    {

        private LocationType locationField;

        private EndType endtypeField;

        /// <remarks/>
        [XmlAttribute()]
        public LocationType Location
        {
            get
            {
                return this.locationField;
            }
            set
            {
                this.locationField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public EndType Endtype
        {
            get
            {
                return this.endtypeField;
            }
            set
            {
                this.endtypeField = value;
            }
        }
    }
}
