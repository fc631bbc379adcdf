namespace BTLxXml
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PenContourType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VariantType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GlueAreaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SawContourType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PlaningAreaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LockoutAreaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TyroleanDovetailType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TriangleCutType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MillContourType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PlasterAreaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NailContourType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DovetailType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StepJointNotchType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProfileFrontType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProfileCamberedType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SimpleScarfType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProfileHeadType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SphereType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TextType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StepJointType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RoundArchType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScarfJointType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DovetailMortiseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MarkingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PocketType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HouseMortiseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DovetailTenonType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HouseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DrillingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TenonType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LogHouseHalfLapType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LogHouseJointType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FrenchRidgeLapType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LogHouseFrontType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LapType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MortiseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BirdsMouthType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JackRafterCutType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SawCutType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FreeContourType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RidgeValleyCutType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SlotType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LongitudinalCutType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HipValleyRafterNotchType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DoubleCutType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProcessingGroupType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.design2machine.com")]
    public abstract partial class ProcessingType : ProcessingBaseType
    {

        private uint referencePlaneIDField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint ReferencePlaneID
        {
            get => referencePlaneIDField;
            set => referencePlaneIDField = value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PenContourType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VariantType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProcessingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TyroleanDovetailType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PlaningType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GlueAreaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PlaningAreaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChamferType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SawContourType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LongitudinalCutType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MillContourType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SphereType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DovetailType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NailContourType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TriangleCutType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RoundArchType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProfileHeadType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HouseMortiseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProfileCamberedType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StepJointType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StepJointNotchType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProfileFrontType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScarfJointType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MarkingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DovetailMortiseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LockoutAreaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PlasterAreaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TenonType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MortiseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TextType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DovetailTenonType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DrillingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FrenchRidgeLapType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HouseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LogHouseJointType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PocketType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HipValleyRafterNotchType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LogHouseHalfLapType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SimpleScarfType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LapType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BirdsMouthType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SlotType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RidgeValleyCutType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProcessingGroupType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SawCutType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JackRafterCutType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DoubleCutType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LogHouseFrontType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FreeContourType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.design2machine.com")]
    public abstract partial class ProcessingBaseType
    {

        private ProcessingBaseTypeUserAttributes userAttributesField = new ProcessingBaseTypeUserAttributes();

        private string nameField;

        private BooleanType processField = BooleanType.yes;

        private ProcessingQualityType processingQualityField;

        private RecessType recessField;

        private int priorityField = 0;

        private uint processIDField;

        private string commentField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ProcessingBaseTypeUserAttributes UserAttributes
        {
            get => userAttributesField;
            set => userAttributesField = value;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name
        {
            get => nameField;
            set => nameField = value;
        }

        [System.ComponentModel.DefaultValueAttribute(BooleanType.yes)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BooleanType Process
        {
            get => processField;
            set => processField = value;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ProcessingQualityType ProcessingQuality
        {
            get => processingQualityField;
            set => processingQualityField = value;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RecessType Recess
        {
            get => recessField;
            set => recessField = value;
        }

        [System.ComponentModel.DefaultValueAttribute(0)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Priority
        {
            get => priorityField;
            set => priorityField = value;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint ProcessID
        {
            get => processIDField;
            set => processIDField = value;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Comment
        {
            get => commentField;
            set => commentField = value;
        }

        [System.Xml.Serialization.XmlIgnore]
        public ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes.ICut ProcessedCut { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool VoidOperation { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.design2machine.com")]
    public partial class ProcessingBaseTypeUserAttributes
    {

        private System.Collections.Generic.List<UserAttributeType> userAttributeField;

        public ProcessingBaseTypeUserAttributes()
        {
            this.userAttributeField = new System.Collections.Generic.List<UserAttributeType>();
        }

        [System.Xml.Serialization.XmlElementAttribute("UserAttribute", Order=0)]
        public System.Collections.Generic.List<UserAttributeType> UserAttribute
        {
            get => this.userAttributeField;
            set => this.userAttributeField = value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.design2machine.com")]
    public partial class BirdsMouthType : ProcessingType
    {

        private OrientationType orientationField;

        private double startXField = 0;

        private double startYField = 0;

        private double startDepthField = 20;

        private double angleField = 90;

        private double inclination1Field = 45;

        private double inclination2Field = 135;

        private double depthField = 20;

        private double widthField = 0;

        private BooleanType widthCounterPartLimitedField = BooleanType.no;

        private double widthCounterPartField = 120;

        private BooleanType heightCounterPartLimitedField = BooleanType.no;

        private double heightCounterPartField = 120;

        private BooleanType faceLimitedFrontField = BooleanType.no;

        private BooleanType faceLimitedBackField = BooleanType.no;

        private BooleanType leadAngleParallelField = BooleanType.yes;

        private double leadAngleField = 90;

        private BooleanType leadInclinationParallelField = BooleanType.yes;

        private double leadInclinationField = 90;

        private BooleanType rafterNailHoleField = BooleanType.no;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public OrientationType Orientation
        {
            get => orientationField;
            set => orientationField = value;
        }

        [System.ComponentModel.DefaultValueAttribute(0D)]
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public double StartX
        {
            get => startXField;
            set => startXField = value;
        }

        [System.ComponentModel.DefaultValueAttribute(0D)]
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public double StartY
        {
            get => startYField;
            set => startYField = value;
        }

        [System.ComponentModel.DefaultValueAttribute(20D)]
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public double StartDepth
        {
            get => startDepthField;
            set => startDepthField = value;
        }

        [System.ComponentModel.DefaultValueAttribute(90D)]
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public double Angle
        {
            get => angleField;
            set => angleField = value;
        }

        [System.ComponentModel.DefaultValueAttribute(45D)]
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public double Inclination1
        {
            get => inclination1Field;
            set => inclination1Field = value;
        }

        [System.ComponentModel.DefaultValueAttribute(135D)]
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public double Inclination2
        {
            get => inclination2Field;
            set => inclination2Field = value;
        }

        [System.ComponentModel.DefaultValueAttribute(20D)]
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public double Depth
        {
            get => depthField;
            set => depthField = value;
        }

        [System.ComponentModel.DefaultValueAttribute(0D)]
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public double Width
        {
            get => widthField;
            set => widthField = value;
        }

        [System.ComponentModel.DefaultValueAttribute(BooleanType.no)]
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public BooleanType WidthCounterPartLimited
        {
            get => widthCounterPartLimitedField;
            set => widthCounterPartLimitedField = value;
        }

        [System.ComponentModel.DefaultValueAttribute(120D)]
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public double WidthCounterPart
        {
            get => widthCounterPartField;
            set => widthCounterPartField = value;
        }

        [System.ComponentModel.DefaultValueAttribute(BooleanType.no)]
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public BooleanType HeightCounterPartLimited
        {
            get => heightCounterPartLimitedField;
            set => heightCounterPartLimitedField = value;
        }

        [System.ComponentModel.DefaultValueAttribute(120D)]
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public double HeightCounterPart
        {
            get => heightCounterPartField;
            set => heightCounterPartField = value;
        }

        [System.ComponentModel.DefaultValueAttribute(BooleanType.no)]
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public BooleanType FaceLimitedFront
        {
            get => faceLimitedFrontField;
            set => faceLimitedFrontField = value;
        }

        [System.ComponentModel.DefaultValueAttribute(BooleanType.no)]
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public BooleanType FaceLimitedBack
        {
            get => faceLimitedBackField;
            set => faceLimitedBackField = value;
        }

        [System.ComponentModel.DefaultValueAttribute(BooleanType.yes)]
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public BooleanType LeadAngleParallel
        {
            get => leadAngleParallelField;
            set => leadAngleParallelField = value;
        }

        [System.ComponentModel.DefaultValueAttribute(90D)]
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public double LeadAngle
        {
            get => leadAngleField;
            set => leadAngleField = value;
        }

        [System.ComponentModel.DefaultValueAttribute(BooleanType.yes)]
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public BooleanType LeadInclinationParallel
        {
            get => leadInclinationParallelField;
            set => leadInclinationParallelField = value;
        }

        [System.ComponentModel.DefaultValueAttribute(90D)]
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public double LeadInclination
        {
            get => leadInclinationField;
            set => leadInclinationField = value;
        }

        [System.ComponentModel.DefaultValueAttribute(BooleanType.no)]
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public BooleanType RafterNailHole
        {
            get => rafterNailHoleField;
            set => rafterNailHoleField = value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.design2machine.com")]
    public partial class PlaningType : ProcessingBaseType
    {

        private double startXField = 0;

        private double lengthField = 0;

        private double depthField = 1;

        private BooleanType startLimitedField = BooleanType.no;

        private BooleanType endLimitedField = BooleanType.no;

        private BooleanType planeSide1Field = BooleanType.yes;

        private BooleanType planeSide2Field = BooleanType.yes;

        private BooleanType planeSide3Field = BooleanType.yes;

        private BooleanType planeSide4Field = BooleanType.yes;

        [System.ComponentModel.DefaultValueAttribute(0D)]
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public double StartX
        {
            get => startXField;
            set => startXField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double Length
        {
            get => lengthField;
            set => lengthField = value;
        }

        [System.ComponentModel.DefaultValueAttribute(1D)]
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public double Depth
        {
            get => depthField;
            set => depthField = value;
        }

        [System.ComponentModel.DefaultValueAttribute(BooleanType.no)]
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public BooleanType StartLimited
        {
            get => startLimitedField;
            set => startLimitedField = value;
        }

        [System.ComponentModel.DefaultValueAttribute(BooleanType.no)]
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public BooleanType EndLimited
        {
            get => endLimitedField;
            set => endLimitedField = value;
        }

        [System.ComponentModel.DefaultValueAttribute(BooleanType.yes)]
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public BooleanType PlaneSide1
        {
            get => planeSide1Field;
            set => planeSide1Field = value;
        }

        [System.ComponentModel.DefaultValueAttribute(BooleanType.yes)]
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public BooleanType PlaneSide2
        {
            get => planeSide2Field;
            set => planeSide2Field = value;
        }

        [System.ComponentModel.DefaultValueAttribute(BooleanType.yes)]
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public BooleanType PlaneSide3
        {
            get => planeSide3Field;
            set => planeSide3Field = value;
        }

        [System.ComponentModel.DefaultValueAttribute(BooleanType.yes)]
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public BooleanType PlaneSide4
        {
            get => planeSide4Field;
            set => planeSide4Field = value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.design2machine.com")]
    public partial class ChamferType : ProcessingBaseType
    {

        private double startXField = 0;

        private BooleanType startLimitedField = BooleanType.no;

        private BooleanType endLimitedField = BooleanType.no;

        private double lengthField = 0;

        private double depthField = 1;

        private BooleanType chamferEdge12Field = BooleanType.yes;

        private BooleanType chamferEdge23Field = BooleanType.yes;

        private BooleanType chamferEdge34Field = BooleanType.yes;

        private BooleanType chamferEdge41Field = BooleanType.yes;

        private ChamferExitType chamferExitField = ChamferExitType.orthogonal;

        [System.ComponentModel.DefaultValueAttribute(0D)]
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public double StartX
        {
            get => startXField;
            set => startXField = value;
        }

        [System.ComponentModel.DefaultValueAttribute(BooleanType.no)]
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public BooleanType StartLimited
        {
            get => startLimitedField;
            set => startLimitedField = value;
        }

        [System.ComponentModel.DefaultValueAttribute(BooleanType.no)]
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public BooleanType EndLimited
        {
            get => endLimitedField;
            set => endLimitedField = value;
        }

        [System.ComponentModel.DefaultValueAttribute(0D)]
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public double Length
        {
            get => lengthField;
            set => lengthField = value;
        }

        [System.ComponentModel.DefaultValueAttribute(1D)]
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public double Depth
        {
            get => depthField;
            set => depthField = value;
        }

        [System.ComponentModel.DefaultValueAttribute(BooleanType.yes)]
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public BooleanType ChamferEdge12
        {
            get => chamferEdge12Field;
            set => chamferEdge12Field = value;
        }

        [System.ComponentModel.DefaultValueAttribute(BooleanType.yes)]
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public BooleanType ChamferEdge23
        {
            get => chamferEdge23Field;
            set => chamferEdge23Field = value;
        }

        [System.ComponentModel.DefaultValueAttribute(BooleanType.yes)]
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public BooleanType ChamferEdge34
        {
            get => chamferEdge34Field;
            set => chamferEdge34Field = value;
        }

        [System.ComponentModel.DefaultValueAttribute(BooleanType.yes)]
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public BooleanType ChamferEdge41
        {
            get => chamferEdge41Field;
            set => chamferEdge41Field = value;
        }

        [System.ComponentModel.DefaultValueAttribute(ChamferExitType.orthogonal)]
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public ChamferExitType ChamferExit
        {
            get => chamferExitField;
            set => chamferExitField = value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.design2machine.com")]
    public abstract partial class ProcessingGroupType : ProcessingType
    {

        private ProcessingBaseType[] processingsField;

        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("DoubleCut", typeof(DoubleCutType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("HipValleyRafterNotch", typeof(HipValleyRafterNotchType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("LongitudinalCut", typeof(LongitudinalCutType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Slot", typeof(SlotType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("RidgeValleyCut", typeof(RidgeValleyCutType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FreeContour", typeof(FreeContourType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SawCut", typeof(SawCutType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("JackRafterCut", typeof(JackRafterCutType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("BirdsMouth", typeof(BirdsMouthType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Lap", typeof(LapType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("LogHouseFront", typeof(LogHouseFrontType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FrenchRidgeLap", typeof(FrenchRidgeLapType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("LogHouseJoint", typeof(LogHouseJointType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("LogHouseHalfLap", typeof(LogHouseHalfLapType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("House", typeof(HouseType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("HouseMortise", typeof(HouseMortiseType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Drilling", typeof(DrillingType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Dovetail", typeof(DovetailType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("DovetailMortise", typeof(DovetailMortiseType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("DovetailTenon", typeof(DovetailTenonType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Mortise", typeof(MortiseType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Marking", typeof(MarkingType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ScarfJoint", typeof(ScarfJointType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("LockoutArea", typeof(LockoutAreaType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Pocket", typeof(PocketType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ProfileCambered", typeof(ProfileCamberedType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ProfileFront", typeof(ProfileFrontType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ProfileHead", typeof(ProfileHeadType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Variant", typeof(VariantType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SimpleScarf", typeof(SimpleScarfType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("StepJoint", typeof(StepJointType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("StepJointNotch", typeof(StepJointNotchType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Tenon", typeof(TenonType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("TriangleCut", typeof(TriangleCutType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PenContour", typeof(PenContourType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PlaningArea", typeof(PlaningAreaType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Planing", typeof(PlaningType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Chamfer", typeof(ChamferType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("NailContour", typeof(NailContourType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("GlueArea", typeof(GlueAreaType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("MillContour", typeof(MillContourType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SawContour", typeof(SawContourType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PlasterArea", typeof(PlasterAreaType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("RoundArch", typeof(RoundArchType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("TyroleanDovetail", typeof(TyroleanDovetailType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Text", typeof(TextType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Sphere", typeof(SphereType), IsNullable=false)]
        public ProcessingBaseType[] Processings
        {
            get => processingsField;
            set => processingsField = value;
        }
    }
}
