namespace HundeggerScValueObject
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PartType
    {

        private OperationsType operationsField;

        private int partIdField;

        private double widthField;

        private double heightField;

        private double lengthField;

        private bool lengthFieldSpecified;

        private PartDimensionEnumerationType dimensionField;

        private int reqQuantityField;

        private int actualQuantityField;

        private string nameField;

        private string jobNameField;

        private int timeField;

        private bool timeFieldSpecified;

        private double reqLengthField;

        private bool reqLengthFieldSpecified;

        private int problemField;

        private bool problemFieldSpecified;

        private int stackedPartsField;

        private bool stackedPartsFieldSpecified;

        private int boardNumberField;

        private bool boardNumberFieldSpecified;

        private int idxinStabField;

        private bool idxinStabFieldSpecified;

        private HHBooleanType restWoodField;

        private bool restWoodFieldSpecified;

        private string user_Attribut_1Field;

        private string user_Attribut_2Field;

        private string user_Attribut_3Field;

        private string user_Attribut_4Field;

        private string user_Attribut_5Field;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public OperationsType Operations
        {
            get
            {
                return this.operationsField;
            }
            set
            {
                this.operationsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int PartId
        {
            get
            {
                return this.partIdField;
            }
            set
            {
                this.partIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Width
        {
            get
            {
                return this.widthField;
            }
            set
            {
                this.widthField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Height
        {
            get
            {
                return this.heightField;
            }
            set
            {
                this.heightField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double WebWidth { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double ChordHeight { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Length
        {
            get
            {
                return this.lengthField;
            }
            set
            {
                this.lengthField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LengthSpecified
        {
            get
            {
                return this.lengthFieldSpecified;
            }
            set
            {
                this.lengthFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PartDimensionEnumerationType Dimension
        {
            get
            {
                return this.dimensionField;
            }
            set
            {
                this.dimensionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ReqQuantity
        {
            get
            {
                return this.reqQuantityField;
            }
            set
            {
                this.reqQuantityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Unit { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Grade { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Comments { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ActualQuantity
        {
            get
            {
                return this.actualQuantityField;
            }
            set
            {
                this.actualQuantityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string JobName
        {
            get
            {
                return this.jobNameField;
            }
            set
            {
                this.jobNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Time
        {
            get
            {
                return this.timeField;
            }
            set
            {
                this.timeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeSpecified
        {
            get
            {
                return this.timeFieldSpecified;
            }
            set
            {
                this.timeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double ReqLength
        {
            get
            {
                return this.reqLengthField;
            }
            set
            {
                this.reqLengthField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReqLengthSpecified
        {
            get
            {
                return this.reqLengthFieldSpecified;
            }
            set
            {
                this.reqLengthFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Problem
        {
            get
            {
                return this.problemField;
            }
            set
            {
                this.problemField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProblemSpecified
        {
            get
            {
                return this.problemFieldSpecified;
            }
            set
            {
                this.problemFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int StackedParts
        {
            get
            {
                return this.stackedPartsField;
            }
            set
            {
                this.stackedPartsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StackedPartsSpecified
        {
            get
            {
                return this.stackedPartsFieldSpecified;
            }
            set
            {
                this.stackedPartsFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int BoardNumber
        {
            get
            {
                return this.boardNumberField;
            }
            set
            {
                this.boardNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BoardNumberSpecified
        {
            get
            {
                return this.boardNumberFieldSpecified;
            }
            set
            {
                this.boardNumberFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int IdxinStab
        {
            get
            {
                return this.idxinStabField;
            }
            set
            {
                this.idxinStabField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdxinStabSpecified
        {
            get
            {
                return this.idxinStabFieldSpecified;
            }
            set
            {
                this.idxinStabFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public HHBooleanType RestWood
        {
            get
            {
                return this.restWoodField;
            }
            set
            {
                this.restWoodField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RestWoodSpecified
        {
            get
            {
                return this.restWoodFieldSpecified;
            }
            set
            {
                this.restWoodFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string User_Attribut_1
        {
            get
            {
                return this.user_Attribut_1Field;
            }
            set
            {
                this.user_Attribut_1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string User_Attribut_2
        {
            get
            {
                return this.user_Attribut_2Field;
            }
            set
            {
                this.user_Attribut_2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string User_Attribut_3
        {
            get
            {
                return this.user_Attribut_3Field;
            }
            set
            {
                this.user_Attribut_3Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string User_Attribut_4
        {
            get
            {
                return this.user_Attribut_4Field;
            }
            set
            {
                this.user_Attribut_4Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string User_Attribut_5
        {
            get
            {
                return this.user_Attribut_5Field;
            }
            set
            {
                this.user_Attribut_5Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces.IParsedBeamWithCuts ParsedBeam { get; set; }
    }
}
