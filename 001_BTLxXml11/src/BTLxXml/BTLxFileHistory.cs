namespace BTLxXml
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.design2machine.com")]
    public class BTLxFileHistory
    {

        private ProgramInfoType initialExportProgramField;

        private ProgramInfoType[] editingProgramField;

        /// <remarks/>
        public ProgramInfoType InitialExportProgram
        {
            get
            {
                return this.initialExportProgramField;
            }
            set
            {
                this.initialExportProgramField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EditingProgram")]
        public ProgramInfoType[] EditingProgram
        {
            get
            {
                return this.editingProgramField;
            }
            set
            {
                this.editingProgramField = value;
            }
        }
    }
}
