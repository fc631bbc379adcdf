namespace BTLxXml {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.design2machine.com")]
    public class TriangleCutType : ProcessingType {
        
        private double _startX;
        
        private double _startY;
        
        private double _startDepth;
        
        private double _normal1X;
        
        private double _normal1Y;
        
        private double _normal1Z;
        
        private double _normal2X;
        
        private double _normal2Y;
        
        private double _normal2Z;
        
        public TriangleCutType() {
            this._startX = 0D;
            this._startY = 60D;
            this._startDepth = 60D;
            this._normal1X = 1D;
            this._normal1Y = 0D;
            this._normal1Z = 0D;
            this._normal2X = 1D;
            this._normal2Y = 0D;
            this._normal2Z = 0D;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double StartX {
            get {
                return this._startX;
            }
            set {
                this._startX = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        [System.ComponentModel.DefaultValueAttribute(60D)]
        public double StartY {
            get {
                return this._startY;
            }
            set {
                this._startY = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        [System.ComponentModel.DefaultValueAttribute(60D)]
        public double StartDepth {
            get {
                return this._startDepth;
            }
            set {
                this._startDepth = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        [System.ComponentModel.DefaultValueAttribute(1D)]
        public double Normal1X {
            get {
                return this._normal1X;
            }
            set {
                this._normal1X = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double Normal1Y {
            get {
                return this._normal1Y;
            }
            set {
                this._normal1Y = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double Normal1Z {
            get {
                return this._normal1Z;
            }
            set {
                this._normal1Z = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        [System.ComponentModel.DefaultValueAttribute(1D)]
        public double Normal2X {
            get {
                return this._normal2X;
            }
            set {
                this._normal2X = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double Normal2Y {
            get {
                return this._normal2Y;
            }
            set {
                this._normal2Y = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double Normal2Z {
            get {
                return this._normal2Z;
            }
            set {
                this._normal2Z = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.design2machine.com")]
    public class SphereType : ProcessingType {
        
        private OrientationType _orientation;
        
        private double _startX;
        
        private double _startY;
        
        private double _startDepth;
        
        private double _length;
        
        private double _radius;
        
        private double _startOffset;
        
        public SphereType() {
            this._startX = 0D;
            this._startY = 60D;
            this._startDepth = 60D;
            this._length = 50D;
            this._radius = 50D;
            this._startOffset = 0D;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public OrientationType Orientation {
            get {
                return this._orientation;
            }
            set {
                this._orientation = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double StartX {
            get {
                return this._startX;
            }
            set {
                this._startX = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        [System.ComponentModel.DefaultValueAttribute(60D)]
        public double StartY {
            get {
                return this._startY;
            }
            set {
                this._startY = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        [System.ComponentModel.DefaultValueAttribute(60D)]
        public double StartDepth {
            get {
                return this._startDepth;
            }
            set {
                this._startDepth = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        [System.ComponentModel.DefaultValueAttribute(50D)]
        public double Length {
            get {
                return this._length;
            }
            set {
                this._length = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        [System.ComponentModel.DefaultValueAttribute(50D)]
        public double Radius {
            get {
                return this._radius;
            }
            set {
                this._radius = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double StartOffset {
            get {
                return this._startOffset;
            }
            set {
                this._startOffset = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.design2machine.com")]
    public class ProfileHeadType : ProcessingType {
        
        private OrientationType _orientation;
        
        private double _startX;
        
        private ProfileHeadTypeArc1 _arc1;
        
        private ProfileArcType _arc2;
        
        private double _lapLength;
        
        private double _lapHeight;
        
        public ProfileHeadType() {
            this._arc2 = new ProfileArcType();
            this._arc1 = new ProfileHeadTypeArc1();
            this._startX = 0D;
            this._lapLength = 10D;
            this._lapHeight = 10D;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public OrientationType Orientation {
            get {
                return this._orientation;
            }
            set {
                this._orientation = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double StartX {
            get {
                return this._startX;
            }
            set {
                this._startX = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public ProfileHeadTypeArc1 Arc1 {
            get {
                return this._arc1;
            }
            set {
                this._arc1 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public ProfileArcType Arc2 {
            get {
                return this._arc2;
            }
            set {
                this._arc2 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        [System.ComponentModel.DefaultValueAttribute(10D)]
        public double LapLength {
            get {
                return this._lapLength;
            }
            set {
                this._lapLength = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        [System.ComponentModel.DefaultValueAttribute(10D)]
        public double LapHeight {
            get {
                return this._lapHeight;
            }
            set {
                this._lapHeight = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.design2machine.com")]
    public class ProfileHeadTypeArc1 : ProfileArcType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.design2machine.com")]
    public class ProfileArcType {
        
        private object _item;
        
        private ArcShapeType _arcShape;
        
        private double _lapLength;
        
        private double _lapHeight;
        
        private double _displacement;
        
        public ProfileArcType() {
            this._arcShape = ArcShapeType.convex;
            this._lapLength = 10D;
            this._lapHeight = 10D;
            this._displacement = 10D;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Segment", typeof(ProfileArcTypeSegment), Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("QuarterArc", typeof(ProfileArcTypeQuarterArc), Order = 0)]
        public object Item {
            get {
                return this._item;
            }
            set {
                this._item = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(ArcShapeType.convex)]
        public ArcShapeType ArcShape {
            get {
                return this._arcShape;
            }
            set {
                this._arcShape = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(10D)]
        public double LapLength {
            get {
                return this._lapLength;
            }
            set {
                this._lapLength = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(10D)]
        public double LapHeight {
            get {
                return this._lapHeight;
            }
            set {
                this._lapHeight = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(10D)]
        public double Displacement {
            get {
                return this._displacement;
            }
            set {
                this._displacement = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.design2machine.com")]
    public class ProfileArcTypeQuarterArc {
        
        private double _radius;
        
        public ProfileArcTypeQuarterArc() {
            this._radius = 50D;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(50D)]
        public double Radius {
            get {
                return this._radius;
            }
            set {
                this._radius = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.design2machine.com")]
    public class ProfileArcTypeSegment {
        
        private double _length;
        
        private double _height;
        
        private double _camber;
        
        public ProfileArcTypeSegment() {
            this._length = 50D;
            this._height = 50D;
            this._camber = 50D;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(50D)]
        public double Length {
            get {
                return this._length;
            }
            set {
                this._length = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(50D)]
        public double Height {
            get {
                return this._height;
            }
            set {
                this._height = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(50D)]
        public double Camber {
            get {
                return this._camber;
            }
            set {
                this._camber = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.design2machine.com")]
    public class RoundArchType : ProcessingType {
        
        private double _startX;
        
        private double _length;
        
        private double _camber;
        
        private ArcShapeType _arcShape;
        
        private PremillType _premill;
        
        public RoundArchType() {
            this._startX = 0D;
            this._length = 500D;
            this._camber = 30D;
            this._arcShape = ArcShapeType.concave;
            this._premill = PremillType.angular;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double StartX {
            get {
                return this._startX;
            }
            set {
                this._startX = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        [System.ComponentModel.DefaultValueAttribute(500D)]
        public double Length {
            get {
                return this._length;
            }
            set {
                this._length = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        [System.ComponentModel.DefaultValueAttribute(30D)]
        public double Camber {
            get {
                return this._camber;
            }
            set {
                this._camber = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        [System.ComponentModel.DefaultValueAttribute(ArcShapeType.concave)]
        public ArcShapeType ArcShape {
            get {
                return this._arcShape;
            }
            set {
                this._arcShape = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        [System.ComponentModel.DefaultValueAttribute(PremillType.angular)]
        public PremillType Premill {
            get {
                return this._premill;
            }
            set {
                this._premill = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.design2machine.com")]
    public class ProfileCamberedType : ProcessingType {
        
        private OrientationType _orientation;
        
        private double _startX;
        
        private double _length;
        
        private double _startDepth;
        
        private double _maxDepth;
        
        private double _minDepth;
        
        private double _endDepth;
        
        private PremillType _premill;
        
        public ProfileCamberedType() {
            this._startX = 0D;
            this._length = 0D;
            this._startDepth = 40D;
            this._maxDepth = 60D;
            this._minDepth = 10D;
            this._endDepth = 40D;
            this._premill = PremillType.angular;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public OrientationType Orientation {
            get {
                return this._orientation;
            }
            set {
                this._orientation = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double StartX {
            get {
                return this._startX;
            }
            set {
                this._startX = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double Length {
            get {
                return this._length;
            }
            set {
                this._length = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        [System.ComponentModel.DefaultValueAttribute(40D)]
        public double StartDepth {
            get {
                return this._startDepth;
            }
            set {
                this._startDepth = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        [System.ComponentModel.DefaultValueAttribute(60D)]
        public double MaxDepth {
            get {
                return this._maxDepth;
            }
            set {
                this._maxDepth = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        [System.ComponentModel.DefaultValueAttribute(10D)]
        public double MinDepth {
            get {
                return this._minDepth;
            }
            set {
                this._minDepth = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        [System.ComponentModel.DefaultValueAttribute(40D)]
        public double EndDepth {
            get {
                return this._endDepth;
            }
            set {
                this._endDepth = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        [System.ComponentModel.DefaultValueAttribute(PremillType.angular)]
        public PremillType Premill {
            get {
                return this._premill;
            }
            set {
                this._premill = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.design2machine.com")]
    public class ProfileFrontType : ProcessingType {
        
        private OrientationType _orientation;
        
        private double _startX;
        
        private ArcShapeType _arcShape;
        
        private double _depth;
        
        private double _startRotation;
        
        private double _rotation1;
        
        private double _radius1;
        
        private double _rotation2;
        
        private double _radius2;
        
        public ProfileFrontType() {
            this._startX = 0D;
            this._arcShape = ArcShapeType.convex;
            this._depth = 0D;
            this._startRotation = 0D;
            this._rotation1 = 90D;
            this._radius1 = 250D;
            this._rotation2 = 90D;
            this._radius2 = 250D;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public OrientationType Orientation {
            get {
                return this._orientation;
            }
            set {
                this._orientation = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double StartX {
            get {
                return this._startX;
            }
            set {
                this._startX = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        [System.ComponentModel.DefaultValueAttribute(ArcShapeType.convex)]
        public ArcShapeType ArcShape {
            get {
                return this._arcShape;
            }
            set {
                this._arcShape = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double Depth {
            get {
                return this._depth;
            }
            set {
                this._depth = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double StartRotation {
            get {
                return this._startRotation;
            }
            set {
                this._startRotation = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        [System.ComponentModel.DefaultValueAttribute(90D)]
        public double Rotation1 {
            get {
                return this._rotation1;
            }
            set {
                this._rotation1 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        [System.ComponentModel.DefaultValueAttribute(250D)]
        public double Radius1 {
            get {
                return this._radius1;
            }
            set {
                this._radius1 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        [System.ComponentModel.DefaultValueAttribute(90D)]
        public double Rotation2 {
            get {
                return this._rotation2;
            }
            set {
                this._rotation2 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        [System.ComponentModel.DefaultValueAttribute(250D)]
        public double Radius2 {
            get {
                return this._radius2;
            }
            set {
                this._radius2 = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.design2machine.com")]
    public class StepJointNotchType : ProcessingType {
        
        private OrientationType _orientation;
        
        private double _startX;
        
        private double _startY;
        
        private double _strutInclination;
        
        private BooleanType _notchLimited;
        
        private double _notchWidth;
        
        private double _stepDepth;
        
        private double _heelDepth;
        
        private double _strutHeight;
        
        private StepShapeType _stepShape;
        
        private BooleanType _mortise;
        
        private double _mortiseWidth;
        
        private double _mortiseHeight;
        
        public StepJointNotchType() {
            this._startX = 0D;
            this._startY = 0D;
            this._notchLimited = BooleanType.no;
            this._notchWidth = 20D;
            this._stepDepth = 20D;
            this._heelDepth = 20D;
            this._strutHeight = 200D;
            this._stepShape = StepShapeType.@double;
            this._mortise = BooleanType.no;
            this._mortiseWidth = 40D;
            this._mortiseHeight = 40D;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public OrientationType Orientation {
            get {
                return this._orientation;
            }
            set {
                this._orientation = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double StartX {
            get {
                return this._startX;
            }
            set {
                this._startX = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double StartY {
            get {
                return this._startY;
            }
            set {
                this._startY = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public double StrutInclination {
            get {
                return this._strutInclination;
            }
            set {
                this._strutInclination = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        [System.ComponentModel.DefaultValueAttribute(BooleanType.no)]
        public BooleanType NotchLimited {
            get {
                return this._notchLimited;
            }
            set {
                this._notchLimited = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        [System.ComponentModel.DefaultValueAttribute(20D)]
        public double NotchWidth {
            get {
                return this._notchWidth;
            }
            set {
                this._notchWidth = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        [System.ComponentModel.DefaultValueAttribute(20D)]
        public double StepDepth {
            get {
                return this._stepDepth;
            }
            set {
                this._stepDepth = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        [System.ComponentModel.DefaultValueAttribute(20D)]
        public double HeelDepth {
            get {
                return this._heelDepth;
            }
            set {
                this._heelDepth = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        [System.ComponentModel.DefaultValueAttribute(200D)]
        public double StrutHeight {
            get {
                return this._strutHeight;
            }
            set {
                this._strutHeight = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        [System.ComponentModel.DefaultValueAttribute(StepShapeType.@double)]
        public StepShapeType StepShape {
            get {
                return this._stepShape;
            }
            set {
                this._stepShape = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        [System.ComponentModel.DefaultValueAttribute(BooleanType.no)]
        public BooleanType Mortise {
            get {
                return this._mortise;
            }
            set {
                this._mortise = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 11)]
        [System.ComponentModel.DefaultValueAttribute(40D)]
        public double MortiseWidth {
            get {
                return this._mortiseWidth;
            }
            set {
                this._mortiseWidth = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 12)]
        [System.ComponentModel.DefaultValueAttribute(40D)]
        public double MortiseHeight {
            get {
                return this._mortiseHeight;
            }
            set {
                this._mortiseHeight = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.design2machine.com")]
    public class StepJointType : ProcessingType {
        
        private OrientationType _orientation;
        
        private double _startX;
        
        private double _strutInclination;
        
        private double _stepDepth;
        
        private double _heelDepth;
        
        private StepShapeType _stepShape;
        
        private BooleanType _tenon;
        
        private double _tenonWidth;
        
        private double _tenonHeight;
        
        public StepJointType() {
            this._startX = 0D;
            this._stepDepth = 20D;
            this._heelDepth = 20D;
            this._stepShape = StepShapeType.@double;
            this._tenon = BooleanType.no;
            this._tenonWidth = 40D;
            this._tenonHeight = 40D;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public OrientationType Orientation {
            get {
                return this._orientation;
            }
            set {
                this._orientation = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double StartX {
            get {
                return this._startX;
            }
            set {
                this._startX = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public double StrutInclination {
            get {
                return this._strutInclination;
            }
            set {
                this._strutInclination = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        [System.ComponentModel.DefaultValueAttribute(20D)]
        public double StepDepth {
            get {
                return this._stepDepth;
            }
            set {
                this._stepDepth = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        [System.ComponentModel.DefaultValueAttribute(20D)]
        public double HeelDepth {
            get {
                return this._heelDepth;
            }
            set {
                this._heelDepth = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        [System.ComponentModel.DefaultValueAttribute(StepShapeType.@double)]
        public StepShapeType StepShape {
            get {
                return this._stepShape;
            }
            set {
                this._stepShape = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        [System.ComponentModel.DefaultValueAttribute(BooleanType.no)]
        public BooleanType Tenon {
            get {
                return this._tenon;
            }
            set {
                this._tenon = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        [System.ComponentModel.DefaultValueAttribute(40D)]
        public double TenonWidth {
            get {
                return this._tenonWidth;
            }
            set {
                this._tenonWidth = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        [System.ComponentModel.DefaultValueAttribute(40D)]
        public double TenonHeight {
            get {
                return this._tenonHeight;
            }
            set {
                this._tenonHeight = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.design2machine.com")]
    public class ScarfJointType : ProcessingType {
        
        private OrientationType _orientation;
        
        private double _startX;
        
        private double _inclination;
        
        private double _lapLength;
        
        private double _lapDepth;
        
        private double _length;
        
        private double _depthOppSide;
        
        private ScarfShapeType _scarfShape;
        
        private sbyte _numDrillHole;
        
        private double _drillHoleDiam1;
        
        private double _drillHoleDiam2;
        
        public ScarfJointType() {
            this._startX = 0D;
            this._lapLength = 100D;
            this._lapDepth = 20D;
            this._length = 200D;
            this._depthOppSide = 20D;
            this._scarfShape = ScarfShapeType.refside;
            this._numDrillHole = ((sbyte)(0));
            this._drillHoleDiam1 = 20D;
            this._drillHoleDiam2 = 20D;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public OrientationType Orientation {
            get {
                return this._orientation;
            }
            set {
                this._orientation = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double StartX {
            get {
                return this._startX;
            }
            set {
                this._startX = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public double Inclination {
            get {
                return this._inclination;
            }
            set {
                this._inclination = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        [System.ComponentModel.DefaultValueAttribute(100D)]
        public double LapLength {
            get {
                return this._lapLength;
            }
            set {
                this._lapLength = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        [System.ComponentModel.DefaultValueAttribute(20D)]
        public double LapDepth {
            get {
                return this._lapDepth;
            }
            set {
                this._lapDepth = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        [System.ComponentModel.DefaultValueAttribute(200D)]
        public double Length {
            get {
                return this._length;
            }
            set {
                this._length = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        [System.ComponentModel.DefaultValueAttribute(20D)]
        public double DepthOppSide {
            get {
                return this._depthOppSide;
            }
            set {
                this._depthOppSide = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        [System.ComponentModel.DefaultValueAttribute(ScarfShapeType.refside)]
        public ScarfShapeType ScarfShape {
            get {
                return this._scarfShape;
            }
            set {
                this._scarfShape = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        [System.ComponentModel.DefaultValueAttribute(typeof(sbyte), "0")]
        public sbyte NumDrillHole {
            get {
                return this._numDrillHole;
            }
            set {
                this._numDrillHole = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        [System.ComponentModel.DefaultValueAttribute(20D)]
        public double DrillHoleDiam1 {
            get {
                return this._drillHoleDiam1;
            }
            set {
                this._drillHoleDiam1 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        [System.ComponentModel.DefaultValueAttribute(20D)]
        public double DrillHoleDiam2 {
            get {
                return this._drillHoleDiam2;
            }
            set {
                this._drillHoleDiam2 = value;
            }
        }
    }
}
