namespace BTLxXml
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.design2machine.com")]
    [XmlRootAttribute(Namespace = "http://www.design2machine.com", IsNullable = false)]
    public class BTLx
    {

        private BTLxFileHistory fileHistoryField;

        private ProjectType projectField;

        private BTLxVersion versionField;

        private string languageField;

        /// <remarks/>
        public BTLxFileHistory FileHistory
        {
            get
            {
                return this.fileHistoryField;
            }
            set
            {
                this.fileHistoryField = value;
            }
        }

        /// <remarks/>
        public ProjectType Project
        {
            get
            {
                return this.projectField;
            }
            set
            {
                this.projectField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BTLxVersion Version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Language
        {
            get
            {
                return this.languageField;
            }
            set
            {
                this.languageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "schemaLocation", Namespace = "http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiSchemaLocation = "http://www.design2machine.com http://www.design2machine.com/btlx/btlx_10.xsd";

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed.IParsedHost ParsedFrame { get; set; }
    }
}
