#pragma warning disable 1591

namespace BTLxXml {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.Windows;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.design2machine.com")]
    public class DrillingType : ProcessingType {
        
        private double _startXField;
        
        private double _startYField;
        
        private double _angleField;

        private double _inclinationField;
        
        private BooleanType _depthLimitedField;
        
        private double _depthField;
        
        private double _diameterField;
        
        public DrillingType() {
            this._startXField = 0D;
            this._startYField = 0D;
            this._angleField = 0D;
            this._inclinationField = 90D;
            this._depthLimitedField = BooleanType.no;
            this._depthField = 50D;
            this._diameterField = 20D;
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(0.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public double StartX {
            get {
                return this._startXField;
            }
            set {
                this._startXField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(0.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public double StartY {
            get {
                return this._startYField;
            }
            set {
                this._startYField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(0.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public double Angle {
            get {
                return this._angleField;
            }
            set {
                this._angleField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(90.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public double Inclination {
            get {
                return this._inclinationField;
            }
            set {
                this._inclinationField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(BooleanType.no)]
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public BooleanType DepthLimited {
            get {
                return this._depthLimitedField;
            }
            set {
                this._depthLimitedField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(50.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public double Depth {
            get {
                return this._depthField;
            }
            set {
                this._depthField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(20.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public double Diameter {
            get {
                return this._diameterField;
            }
            set {
                this._diameterField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.design2machine.com")]
    public class PocketType : ProcessingType {
        
        private double _startXField;
        
        private double _startYField;
        
        private double _startDepthField;
        
        private double _angleField;
        
        private double _inclinationField;
        
        private double _slopeField;
        
        private double _lengthField;
        
        private double _widthField;
        
        private double _internalAngleField;
        
        private double _tiltRefSideField;
        
        private double _tiltEndSideField;
        
        private double _tiltOppSideField;
        
        private double _tiltStartSideField;
        
        private MachiningLimitType _machiningLimitsField;

        public PocketType() {
            this._machiningLimitsField = new MachiningLimitType();
            this._startXField = 0D;
            this._startYField = 0D;
            this._startDepthField = 0D;
            this._angleField = 0D;
            this._inclinationField = 0D;
            this._slopeField = 0D;
            this._lengthField = 200D;
            this._widthField = 50D;
            this._internalAngleField = 90D;
            this._tiltRefSideField = 90D;
            this._tiltEndSideField = 90D;
            this._tiltOppSideField = 90D;
            this._tiltStartSideField = 90D;
        }

        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(0.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public double StartX {
            get {
                return this._startXField;
            }
            set {
                this._startXField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(0.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public double StartY {
            get {
                return this._startYField;
            }
            set {
                this._startYField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(0.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public double StartDepth {
            get {
                return this._startDepthField;
            }
            set {
                this._startDepthField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(0.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public double Angle {
            get {
                return this._angleField;
            }
            set {
                this._angleField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(0.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public double Inclination {
            get {
                return this._inclinationField;
            }
            set {
                this._inclinationField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(0.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public double Slope {
            get {
                return this._slopeField;
            }
            set {
                this._slopeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(200.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public double Length {
            get {
                return this._lengthField;
            }
            set {
                this._lengthField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(50.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public double Width {
            get {
                return this._widthField;
            }
            set {
                this._widthField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(90.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public double InternalAngle {
            get {
                return this._internalAngleField;
            }
            set {
                this._internalAngleField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(90.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public double TiltRefSide {
            get {
                return this._tiltRefSideField;
            }
            set {
                this._tiltRefSideField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(90.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public double TiltEndSide {
            get {
                return this._tiltEndSideField;
            }
            set {
                this._tiltEndSideField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(90.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public double TiltOppSide {
            get {
                return this._tiltOppSideField;
            }
            set {
                this._tiltOppSideField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(90.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public double TiltStartSide {
            get {
                return this._tiltStartSideField;
            }
            set {
                this._tiltStartSideField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public MachiningLimitType MachiningLimits {
            get {
                return this._machiningLimitsField;
            }
            set {
                this._machiningLimitsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.design2machine.com")]
    public class MachiningLimitType {
        
        private BooleanType _faceLimitedStartField;
        
        private BooleanType _faceLimitedEndField;
        
        private BooleanType _faceLimitedFrontField;
        
        private BooleanType _faceLimitedBackField;
        
        private BooleanType _faceLimitedTopField;
        
        private BooleanType _faceLimitedBottomField;

        public MachiningLimitType() {
            this._faceLimitedStartField = BooleanType.yes;
            this._faceLimitedEndField = BooleanType.yes;
            this._faceLimitedFrontField = BooleanType.yes;
            this._faceLimitedBackField = BooleanType.yes;
            this._faceLimitedTopField = BooleanType.no;
            this._faceLimitedBottomField = BooleanType.yes;
        }

        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(BooleanType.yes)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BooleanType FaceLimitedStart {
            get {
                return this._faceLimitedStartField;
            }
            set {
                this._faceLimitedStartField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(BooleanType.yes)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BooleanType FaceLimitedEnd {
            get {
                return this._faceLimitedEndField;
            }
            set {
                this._faceLimitedEndField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(BooleanType.yes)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BooleanType FaceLimitedFront {
            get {
                return this._faceLimitedFrontField;
            }
            set {
                this._faceLimitedFrontField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(BooleanType.yes)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BooleanType FaceLimitedBack {
            get {
                return this._faceLimitedBackField;
            }
            set {
                this._faceLimitedBackField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(BooleanType.no)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BooleanType FaceLimitedTop {
            get {
                return this._faceLimitedTopField;
            }
            set {
                this._faceLimitedTopField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(BooleanType.yes)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BooleanType FaceLimitedBottom {
            get {
                return this._faceLimitedBottomField;
            }
            set {
                this._faceLimitedBottomField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.design2machine.com")]
    public class LogHouseFrontType : ProcessingType {
        
        private OrientationType _orientationField;
        
        private double _startXField;
        
        private double _startDepthField;
        
        private double _angleField;
        
        private double _lengthField;
        
        private double _depthRefEdgeField;
        
        private double _depthOppEdgeField;
        
        private BooleanType _refSideOnlyField;

        public LogHouseFrontType() {
            this._startXField = 0D;
            this._startDepthField = 20D;
            this._angleField = 90D;
            this._lengthField = 120D;
            this._depthRefEdgeField = 20D;
            this._depthOppEdgeField = 20D;
            this._refSideOnlyField = BooleanType.no;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public OrientationType Orientation {
            get {
                return this._orientationField;
            }
            set {
                this._orientationField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(0.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public double StartX {
            get {
                return this._startXField;
            }
            set {
                this._startXField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(20.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public double StartDepth {
            get {
                return this._startDepthField;
            }
            set {
                this._startDepthField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(90.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public double Angle {
            get {
                return this._angleField;
            }
            set {
                this._angleField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(120.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public double Length {
            get {
                return this._lengthField;
            }
            set {
                this._lengthField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(20.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public double DepthRefEdge {
            get {
                return this._depthRefEdgeField;
            }
            set {
                this._depthRefEdgeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(20.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public double DepthOppEdge {
            get {
                return this._depthOppEdgeField;
            }
            set {
                this._depthOppEdgeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(BooleanType.no)]
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public BooleanType RefSideOnly {
            get {
                return this._refSideOnlyField;
            }
            set {
                this._refSideOnlyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.design2machine.com")]
    public partial class LogHouseJointType : ProcessingType {
        
        private double _startXField;
        
        private BooleanType _sideLapsLimitedField ;
        
        private double _depthSideLapsField;
        
        private LogLapPositionType _lapPositionField;
        
        private double _lengthRefSideField;
        
        private double _depthRefSideField;
        
        private double _lengthOppSideField;
        
        private double _depthOppSideField;
        
        private double  _lengthRefEdgeField;
        
        private double _depthRefEdgeField;
        
        private double _lengthOppEdgeField;
        
        private double _depthOppEdgeField;
        
        private BooleanType _drillholeField;

        private BooleanType _arcRefEdgeStartField;
        
        private BooleanType _arcRefEdgeEndField;
        
        private BooleanType _arcOppEdgeStartField;
        
        private BooleanType _arcOppEdgeEndField;
        
        private double _arcRadiusField;
        
        private double _arcDepthField;
        
        private double _arcCenterField;

        public LogHouseJointType() {
            this._startXField = 0D;
            this._sideLapsLimitedField = BooleanType.no;
            this._lapPositionField = LogLapPositionType.symmetric;
            this._lengthRefSideField = 100D;
            this._depthRefSideField = 10D;
            this._lengthOppSideField = 100D;
            this._depthOppSideField = 10D;
            this._lengthRefEdgeField = 100D;
            this._depthRefEdgeField = 10D;
            this._lengthOppEdgeField = 100D;
            this._depthOppEdgeField = 10D;
            this._drillholeField = BooleanType.no;
            this._arcRefEdgeStartField = BooleanType.no;
            this._arcRefEdgeEndField = BooleanType.no;
            this._arcOppEdgeStartField = BooleanType.no;
            this._arcOppEdgeEndField = BooleanType.no;
            this._arcRadiusField = 120D;
            this._arcDepthField = 60D;
            this._arcCenterField = 120D;
        }

        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(0.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public double StartX {
            get {
                return this._startXField;
            }
            set {
                this._startXField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(BooleanType.no)]
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public BooleanType SideLapsLimited {
            get {
                return this._sideLapsLimitedField ;
            }
            set {
                this._sideLapsLimitedField  = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public double DepthSideLaps {
            get {
                return this._depthSideLapsField;
            }
            set {
                this._depthSideLapsField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(LogLapPositionType.symmetric)]
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public LogLapPositionType LapPosition {
            get {
                return this._lapPositionField;
            }
            set {
                this._lapPositionField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(100.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public double LengthRefSide {
            get {
                return this._lengthRefSideField;
            }
            set {
                this._lengthRefSideField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(10.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public double DepthRefSide {
            get {
                return this._depthRefSideField;
            }
            set {
                this._depthRefSideField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(100.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public double LengthOppSide {
            get {
                return this._lengthOppSideField;
            }
            set {
                this._lengthOppSideField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(10.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public double DepthOppSide {
            get {
                return this._depthOppSideField;
            }
            set {
                this._depthOppSideField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(100.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public double LengthRefEdge {
            get {
                return this._lengthRefEdgeField;
            }
            set {
                this._lengthRefEdgeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(10.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public double DepthRefEdge {
            get {
                return this._depthRefEdgeField;
            }
            set {
                this._depthRefEdgeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(100.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public double LengthOppEdge {
            get {
                return this._lengthOppEdgeField;
            }
            set {
                this._lengthOppEdgeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(10.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public double DepthOppEdge {
            get {
                return this._depthOppEdgeField;
            }
            set {
                this._depthOppEdgeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(BooleanType.no)]
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public BooleanType Drillhole {
            get {
                return this._drillholeField;
            }
            set {
                this._drillholeField = value;
            }
        }

        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(BooleanType.no)]
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public BooleanType ArcRefEdgeStart {
            get {
                return this._arcRefEdgeStartField;
            }
            set {
                this._arcRefEdgeStartField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(BooleanType.no)]
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public BooleanType ArcRefEdgeEnd {
            get {
                return this._arcRefEdgeEndField;
            }
            set {
                this._arcRefEdgeEndField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(BooleanType.no)]
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public BooleanType ArcOppEdgeStart {
            get {
                return this._arcOppEdgeStartField;
            }
            set {
                this._arcOppEdgeStartField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(BooleanType.no)]
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public BooleanType ArcOppEdgeEnd {
            get {
                return this._arcOppEdgeEndField;
            }
            set {
                this._arcOppEdgeEndField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(120.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public double ArcRadius {
            get {
                return this._arcRadiusField;
            }
            set {
                this._arcRadiusField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(60.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public double ArcDepth {
            get {
                return this._arcDepthField;
            }
            set {
                this._arcDepthField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(120.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public double ArcCenter {
            get {
                return this._arcCenterField;
            }
            set {
                this._arcCenterField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.design2machine.com")]
    public class FrenchRidgeLapType : ProcessingType {
        
        private OrientationType _orientationField;
        
        private double _startXField;
        
        private double _angleField;
        
        private EdgePositionType _refPositionField;
        
        private BooleanType _drillholeField;
        
        private double _drillholeDiamField;

        public FrenchRidgeLapType() {
            this._startXField = 0D;
            this._angleField = 90D;
            this._refPositionField = EdgePositionType.refedge;
            this._drillholeField = BooleanType.no;
            this._drillholeDiamField = 0D;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public OrientationType Orientation {
            get {
                return this._orientationField;
            }
            set {
                this._orientationField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(0.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public double StartX {
            get {
                return this._startXField;
            }
            set {
                this._startXField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(90.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public double Angle {
            get {
                return this._angleField;
            }
            set {
                this._angleField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(EdgePositionType.refedge)]
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public EdgePositionType RefPosition {
            get {
                return this._refPositionField;
            }
            set {
                this._refPositionField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(BooleanType.no)]
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public BooleanType Drillhole {
            get {
                return this._drillholeField;
            }
            set {
                this._drillholeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(0.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public double DrillholeDiam {
            get {
                return this._drillholeDiamField;
            }
            set {
                this._drillholeDiamField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.design2machine.com")]
    public class LogHouseHalfLapType : ProcessingType {
        
        private OrientationType _orientationField;
        
        private double _startXField;
        
        private double _angleField;
        
        private double _lengthField;
        
        private double _depthRefSideField;
        
        private double _depthOppSideField;

        public LogHouseHalfLapType() {
            this._startXField = 0D;
            this._angleField = 90D;
            this._lengthField = 120D;
            this._depthRefSideField = 20D;
            this._depthOppSideField = 20D;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public OrientationType Orientation {
            get {
                return this._orientationField;
            }
            set {
                this._orientationField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(0.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public double StartX {
            get {
                return this._startXField;
            }
            set {
                this._startXField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(90.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public double Angle {
            get {
                return this._angleField;
            }
            set {
                this._angleField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(120.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public double Length {
            get {
                return this._lengthField;
            }
            set {
                this._lengthField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(20.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public double DepthRefSide {
            get {
                return this._depthRefSideField;
            }
            set {
                this._depthRefSideField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(20.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public double DepthOppSide {
            get {
                return this._depthOppSideField;
            }
            set {
                this._depthOppSideField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.design2machine.com")]
    public class LapType : ProcessingType {
        
        private OrientationType _orientationField;
        
        private double _startXField;
        
        private double _startYField;
        
        private double _angleField;
        
        private double _inclinationField;
        
        private double _slopeField;
        
        private double _lengthField;
        
        private double _widthField;
        
        private double _depthField;
        
        private BooleanType _leadAngleParallelField;
        
        private double _leadAngleField;
        
        private BooleanType _leadInclinationParallelField;
        
        private double _leadInclinationField;
        
        private MachiningLimitType _machiningLimitsField;

        public LapType() {
            this._machiningLimitsField = new MachiningLimitType();
            this._startXField = 0D;
            this._startYField = 0D;
            this._angleField = 90D;
            this._inclinationField = 90D;
            this._slopeField = 0D;
            this._lengthField = 100D;
            this._widthField = 50D;
            this._depthField = 40D;
            this._leadAngleParallelField = BooleanType.yes;
            this._leadAngleField = 90D;
            this._leadInclinationParallelField = BooleanType.yes;
            this._leadInclinationField = 90D;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public OrientationType Orientation {
            get {
                return this._orientationField;
            }
            set {
                this._orientationField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(0.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public double StartX {
            get {
                return this._startXField;
            }
            set {
                this._startXField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(0.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public double StartY {
            get {
                return this._startYField;
            }
            set {
                this._startYField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(90.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public double Angle {
            get {
                return this._angleField;
            }
            set {
                this._angleField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(90.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public double Inclination {
            get {
                return this._inclinationField;
            }
            set {
                this._inclinationField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(0.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public double Slope {
            get {
                return this._slopeField;
            }
            set {
                this._slopeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(100.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public double Length {
            get {
                return this._lengthField;
            }
            set {
                this._lengthField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(50.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public double Width {
            get {
                return this._widthField;
            }
            set {
                this._widthField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(40.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public double Depth {
            get {
                return this._depthField;
            }
            set {
                this._depthField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(BooleanType.yes)]
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public BooleanType LeadAngleParallel {
            get {
                return this._leadAngleParallelField;
            }
            set {
                this._leadAngleParallelField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(90.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public double LeadAngle {
            get {
                return this._leadAngleField;
            }
            set {
                this._leadAngleField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(BooleanType.yes)]
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public BooleanType LeadInclinationParallel {
            get {
                return this._leadInclinationParallelField;
            }
            set {
                this._leadInclinationParallelField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(90.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public double LeadInclination {
            get {
                return this._leadInclinationField;
            }
            set {
                this._leadInclinationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public MachiningLimitType MachiningLimits {
            get {
                return this._machiningLimitsField;
            }
            set {
                this._machiningLimitsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.design2machine.com")]
    public class HipValleyRafterNotchType : ProcessingType {
        
        private OrientationType _orientationField;
        
        private double _startXField;
        
        private double _startYField;
        
        private double _startDepthField;
        
        private double _angleRefEdgeField;
        
        private double _angleOppEdgeField;
        
        private double _inclinationField;
        
        private BooleanType _widthCounterPartRefEdgeLimitedField;
        
        private double _widthCounterPartRefEdgeField;
        
        private BooleanType _widthCounterPartOppEdgeLimitedField;
        
        private double _widthCounterPartOppEdgeField;
        
        private BooleanType _rafterNailHoleField;

        public HipValleyRafterNotchType() {
            this._startXField = 0D;
            this._startYField = 0D;
            this._startDepthField = 20D;
            this._angleRefEdgeField = 45D;
            this._angleOppEdgeField = 45D;
            this._inclinationField = 30D;
            this._widthCounterPartRefEdgeLimitedField = BooleanType.no;
            this._widthCounterPartRefEdgeField = 120D;
            this._widthCounterPartOppEdgeLimitedField = BooleanType.no;
            this._widthCounterPartOppEdgeField = 120D;
            this._rafterNailHoleField = BooleanType.no;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public OrientationType Orientation {
            get {
                return this._orientationField;
            }
            set {
                this._orientationField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(0.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public double StartX {
            get {
                return this._startXField;
            }
            set {
                this._startXField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(0.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public double StartY {
            get {
                return this._startYField;
            }
            set {
                this._startYField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(20.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public double StartDepth {
            get {
                return this._startDepthField;
            }
            set {
                this._startDepthField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(45.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public double AngleRefEdge {
            get {
                return this._angleRefEdgeField;
            }
            set {
                this._angleRefEdgeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(45.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public double AngleOppEdge {
            get {
                return this._angleOppEdgeField;
            }
            set {
                this._angleOppEdgeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(30.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public double Inclination {
            get {
                return this._inclinationField;
            }
            set {
                this._inclinationField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(BooleanType.no)]
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public BooleanType WidthCounterPartRefEdgeLimited {
            get {
                return this._widthCounterPartRefEdgeLimitedField;
            }
            set {
                this._widthCounterPartRefEdgeLimitedField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(120.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public double WidthCounterPartRefEdge {
            get {
                return this._widthCounterPartRefEdgeField;
            }
            set {
                this._widthCounterPartRefEdgeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(BooleanType.no)]
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public BooleanType WidthCounterPartOppEdgeLimited {
            get {
                return this._widthCounterPartOppEdgeLimitedField;
            }
            set {
                this._widthCounterPartOppEdgeLimitedField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(120.0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public double WidthCounterPartOppEdge {
            get {
                return this._widthCounterPartOppEdgeField;
            }
            set {
                this._widthCounterPartOppEdgeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(BooleanType.no)]
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public BooleanType RafterNailHole {
            get {
                return this._rafterNailHoleField;
            }
            set {
                this._rafterNailHoleField = value;
            }
        }
    }
}

#pragma warning restore 1591
