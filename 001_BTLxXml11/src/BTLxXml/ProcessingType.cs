using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;

namespace BTLxXml {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.design2machine.com")]
    public class UserAttributeType {
        private string nameField;
        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.design2machine.com")]
    public class VariantType : ProcessingType {

        private OrientationType orientationField;

        private bool orientationFieldSpecified;

        private BooleanType cutOffField;

        private double startXField;

        private bool startXFieldSpecified;

        private double startYField;

        private bool startYFieldSpecified;

        private double startDepthField;

        private bool startDepthFieldSpecified;

        private VariantParameterType[] variantParameterField;

        public VariantType() {
            this.cutOffField = BooleanType.no;
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public OrientationType Orientation {
            get {
                return this.orientationField;
            }
            set {
                this.orientationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrientationSpecified {
            get {
                return this.orientationFieldSpecified;
            }
            set {
                this.orientationFieldSpecified = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(BooleanType.no)]
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public BooleanType CutOff {
            get {
                return this.cutOffField;
            }
            set {
                this.cutOffField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public double StartX {
            get {
                return this.startXField;
            }
            set {
                this.startXField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartXSpecified {
            get {
                return this.startXFieldSpecified;
            }
            set {
                this.startXFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public double StartY {
            get {
                return this.startYField;
            }
            set {
                this.startYField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartYSpecified {
            get {
                return this.startYFieldSpecified;
            }
            set {
                this.startYFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public double StartDepth {
            get {
                return this.startDepthField;
            }
            set {
                this.startDepthField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartDepthSpecified {
            get {
                return this.startDepthFieldSpecified;
            }
            set {
                this.startDepthFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("VariantParameter", Order = 5)]
        public VariantParameterType[] VariantParameter {
            get {
                return this.variantParameterField;
            }
            set {
                this.variantParameterField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.design2machine.com")]
    public class VariantParameterType {

        private object itemField;

        private string nameField;

        [System.Xml.Serialization.XmlElementAttribute("StringValue", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Value", typeof(double))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.design2machine.com")]
    public class LockoutAreaType : ProcessingType {

        private SimpleContourType contourField;

        private BooleanType forMillingField;

        private BooleanType forSawingField;

        private BooleanType forNailingField;

        private BooleanType forGlueingField;

        private BooleanType forPlaningField;

        private BooleanType forPlasteringField;

        public LockoutAreaType() {
            this.forMillingField = BooleanType.yes;
            this.forSawingField = BooleanType.yes;
            this.forNailingField = BooleanType.yes;
            this.forGlueingField = BooleanType.yes;
            this.forPlaningField = BooleanType.yes;
            this.forPlasteringField = BooleanType.yes;
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public SimpleContourType Contour {
            get {
                return this.contourField;
            }
            set {
                this.contourField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(BooleanType.yes)]
        public BooleanType ForMilling {
            get {
                return this.forMillingField;
            }
            set {
                this.forMillingField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(BooleanType.yes)]
        public BooleanType ForSawing {
            get {
                return this.forSawingField;
            }
            set {
                this.forSawingField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(BooleanType.yes)]
        public BooleanType ForNailing {
            get {
                return this.forNailingField;
            }
            set {
                this.forNailingField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(BooleanType.yes)]
        public BooleanType ForGlueing {
            get {
                return this.forGlueingField;
            }
            set {
                this.forGlueingField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(BooleanType.yes)]
        public BooleanType ForPlaning {
            get {
                return this.forPlaningField;
            }
            set {
                this.forPlaningField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(BooleanType.yes)]
        public BooleanType ForPlastering {
            get {
                return this.forPlasteringField;
            }
            set {
                this.forPlasteringField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.design2machine.com")]
    public class SimpleContourType {

        private PointType startPointField;

        private System.Collections.Generic.List<LineType> itemsField;

        public PointType StartPoint {
            get {
                return this.startPointField;
            }
            set {
                this.startPointField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Arc", typeof(ArcType))]
        [System.Xml.Serialization.XmlElementAttribute("Line", typeof(LineType))]
        public System.Collections.Generic.List<LineType> Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.design2machine.com")]
    public class PointType : CoordinateType {

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.design2machine.com")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PointType))]
    public class CoordinateType {

        private double xField;

        private double yField;

        private double zField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double X {
            get {
                return this.xField;
            }
            set {
                this.xField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Y {
            get {
                return this.yField;
            }
            set {
                this.yField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Z {
            get {
                return this.zField;
            }
            set {
                this.zField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.design2machine.com")]
    public class ArcType : LineType {

        private CoordinateType pointOnArcField;

        public CoordinateType PointOnArc {
            get {
                return this.pointOnArcField;
            }
            set {
                this.pointOnArcField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.design2machine.com")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArcType))]
    public class LineType {

        private CoordinateType endPointField;

        private double inclinationField;

        private bool inclinationFieldSpecified;

        private double nailSpacingField;

        private bool nailSpacingFieldSpecified;

        private ContourRecessType recessField;

        private bool recessFieldSpecified;

        private BooleanType processField;

        private bool processFieldSpecified;

        public CoordinateType EndPoint {
            get {
                return this.endPointField;
            }
            set {
                this.endPointField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Inclination {
            get {
                return this.inclinationField;
            }
            set {
                this.inclinationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InclinationSpecified {
            get {
                return this.inclinationFieldSpecified;
            }
            set {
                this.inclinationFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double NailSpacing {
            get {
                return this.nailSpacingField;
            }
            set {
                this.nailSpacingField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NailSpacingSpecified {
            get {
                return this.nailSpacingFieldSpecified;
            }
            set {
                this.nailSpacingFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ContourRecessType Recess {
            get {
                return this.recessField;
            }
            set {
                this.recessField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RecessSpecified {
            get {
                return this.recessFieldSpecified;
            }
            set {
                this.recessFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BooleanType Process {
            get {
                return this.processField;
            }
            set {
                this.processField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProcessSpecified {
            get {
                return this.processFieldSpecified;
            }
            set {
                this.processFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.design2machine.com")]
    public class PlasterAreaType : ProcessingType {

        private PlasterAreaTypeContour contourField;

        private uint toolIDField;

        private bool toolIDFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public PlasterAreaTypeContour Contour {
            get {
                return this.contourField;
            }
            set {
                this.contourField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint ToolID {
            get {
                return this.toolIDField;
            }
            set {
                this.toolIDField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ToolIDSpecified {
            get {
                return this.toolIDFieldSpecified;
            }
            set {
                this.toolIDFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.design2machine.com")]
    public class PlasterAreaTypeContour : SimpleContourType {

        private double thicknessField;

        private bool thicknessFieldSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Thickness {
            get {
                return this.thicknessField;
            }
            set {
                this.thicknessField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ThicknessSpecified {
            get {
                return this.thicknessFieldSpecified;
            }
            set {
                this.thicknessFieldSpecified = value;
            }
        }
    }
}
