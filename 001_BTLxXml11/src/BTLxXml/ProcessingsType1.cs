namespace BTLxXml
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(TypeName = "ProcessingsType", Namespace = "http://www.design2machine.com")]
    public class ProcessingsType1
    {

        private System.Collections.Generic.List<ProcessingBaseType> itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("JackRafterCut", typeof(JackRafterCutType))]
        [System.Xml.Serialization.XmlElementAttribute("DoubleCut", typeof(DoubleCutType))]
        [System.Xml.Serialization.XmlElementAttribute("SimpleScarf", typeof(SimpleScarfType))]
        [System.Xml.Serialization.XmlElementAttribute("ScarfJoint", typeof(ScarfJointType))]
        [System.Xml.Serialization.XmlElementAttribute("SawCut", typeof(SawCutType))]
        [System.Xml.Serialization.XmlElementAttribute("House", typeof(HouseType))]
        [System.Xml.Serialization.XmlElementAttribute("Chamfer", typeof(ChamferType))]
        [System.Xml.Serialization.XmlElementAttribute("LockoutArea", typeof(LockoutAreaType))]
        [System.Xml.Serialization.XmlElementAttribute("LogHouseFront", typeof(LogHouseFrontType))]
        [System.Xml.Serialization.XmlElementAttribute("Slot", typeof(SlotType))]
        [System.Xml.Serialization.XmlElementAttribute("FrenchRidgeLap", typeof(FrenchRidgeLapType))]
        [System.Xml.Serialization.XmlElementAttribute("Dovetail", typeof(DovetailType))]
        [System.Xml.Serialization.XmlElementAttribute("BirdsMouth", typeof(BirdsMouthType))]
        [System.Xml.Serialization.XmlElementAttribute("LogHouseJoint", typeof(LogHouseJointType))]
        [System.Xml.Serialization.XmlElementAttribute("FreeContour", typeof(FreeContourType))]
        [System.Xml.Serialization.XmlElementAttribute("LongitudinalCut", typeof(LongitudinalCutType))]
        [System.Xml.Serialization.XmlElementAttribute("Drilling", typeof(DrillingType))]
        [System.Xml.Serialization.XmlElementAttribute("Mortise", typeof(MortiseType))]
        [System.Xml.Serialization.XmlElementAttribute("Marking", typeof(MarkingType))]
        [System.Xml.Serialization.XmlElementAttribute("NailContour", typeof(NailContourType))]
        [System.Xml.Serialization.XmlElementAttribute("LogHouseHalfLap", typeof(LogHouseHalfLapType))]
        [System.Xml.Serialization.XmlElementAttribute("DovetailMortise", typeof(DovetailMortiseType))]
        [System.Xml.Serialization.XmlElementAttribute("Planing", typeof(PlaningType))]
        [System.Xml.Serialization.XmlElementAttribute("PlaningArea", typeof(PlaningAreaType))]
        [System.Xml.Serialization.XmlElementAttribute("HouseMortise", typeof(HouseMortiseType))]
        [System.Xml.Serialization.XmlElementAttribute("PlasterArea", typeof(PlasterAreaType))]
        [System.Xml.Serialization.XmlElementAttribute("ProfileFront", typeof(ProfileFrontType))]
        [System.Xml.Serialization.XmlElementAttribute("PenContour", typeof(PenContourType))]
        [System.Xml.Serialization.XmlElementAttribute("Pocket", typeof(PocketType))]
        [System.Xml.Serialization.XmlElementAttribute("ProfileCambered", typeof(ProfileCamberedType))]
        [System.Xml.Serialization.XmlElementAttribute("Sphere", typeof(SphereType))]
        [System.Xml.Serialization.XmlElementAttribute("RoundArch", typeof(RoundArchType))]
        [System.Xml.Serialization.XmlElementAttribute("TyroleanDovetail", typeof(TyroleanDovetailType))]
        [System.Xml.Serialization.XmlElementAttribute("RidgeValleyCut", typeof(RidgeValleyCutType))]
        [System.Xml.Serialization.XmlElementAttribute("TriangleCut", typeof(TriangleCutType))]
        [System.Xml.Serialization.XmlElementAttribute("GlueArea", typeof(GlueAreaType))]
        [System.Xml.Serialization.XmlElementAttribute("ProfileHead", typeof(ProfileHeadType))]
        [System.Xml.Serialization.XmlElementAttribute("HipValleyRafterNotch", typeof(HipValleyRafterNotchType))]
        [System.Xml.Serialization.XmlElementAttribute("SawContour", typeof(SawContourType))]
        [System.Xml.Serialization.XmlElementAttribute("Lap", typeof(LapType))]
        [System.Xml.Serialization.XmlElementAttribute("DovetailTenon", typeof(DovetailTenonType))]
        [System.Xml.Serialization.XmlElementAttribute("MillContour", typeof(MillContourType))]
        [System.Xml.Serialization.XmlElementAttribute("Tenon", typeof(TenonType))]
        [System.Xml.Serialization.XmlElementAttribute("Text", typeof(TextType))]
        [System.Xml.Serialization.XmlElementAttribute("StepJointNotch", typeof(StepJointNotchType))]
        [System.Xml.Serialization.XmlElementAttribute("Variant", typeof(VariantType))]
        [System.Xml.Serialization.XmlElementAttribute("StepJoint", typeof(StepJointType))]
        public System.Collections.Generic.List<ProcessingBaseType> Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
    }
}
