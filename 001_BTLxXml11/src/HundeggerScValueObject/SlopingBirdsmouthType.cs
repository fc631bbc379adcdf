    namespace HundeggerScValueObject
{
   using System.Xml.Serialization;

   /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SlopingBirdsmouthType {
        
        private int referenceSideField;
        
        private PartEndEnumerationType ridgeOrientationField;
        
        private double bevelField;
        
        private double angleLeftField;
        
        private double angleRightField;
        
        private double lengthMeasField;
        
        private double crossMeasField;
        
        private double hipHeightField;
        
        private double birdsmouthDepthPlumbField;
        
        private double purlinWidthLeftField;
        
        private double purlinWidthRightField;
        
        private ReliefCutEnumerationType reliefCutField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ReferenceSide {
            get {
                return this.referenceSideField;
            }
            set {
                this.referenceSideField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PartEndEnumerationType RidgeOrientation {
            get {
                return this.ridgeOrientationField;
            }
            set {
                this.ridgeOrientationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Bevel {
            get {
                return this.bevelField;
            }
            set {
                this.bevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double AngleLeft {
            get {
                return this.angleLeftField;
            }
            set {
                this.angleLeftField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double AngleRight {
            get {
                return this.angleRightField;
            }
            set {
                this.angleRightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double LengthMeas {
            get {
                return this.lengthMeasField;
            }
            set {
                this.lengthMeasField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double CrossMeas {
            get {
                return this.crossMeasField;
            }
            set {
                this.crossMeasField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double HipHeight {
            get {
                return this.hipHeightField;
            }
            set {
                this.hipHeightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double BirdsmouthDepthPlumb {
            get {
                return this.birdsmouthDepthPlumbField;
            }
            set {
                this.birdsmouthDepthPlumbField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double PurlinWidthLeft {
            get {
                return this.purlinWidthLeftField;
            }
            set {
                this.purlinWidthLeftField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double PurlinWidthRight {
            get {
                return this.purlinWidthRightField;
            }
            set {
                this.purlinWidthRightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ReliefCutEnumerationType ReliefCut {
            get {
                return this.reliefCutField;
            }
            set {
                this.reliefCutField = value;
            }
        }
    }
}
