using System.Collections.Generic;
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.ValueObjects;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.Opening;

namespace ElveVio.CncWood.Service.CncDataFormat
{
    // An opening's frame in a layer: its planes, corners (and corners in the host's frame coordinates) and members.
    public class SubFrameM
    {
        public BoundingPlanes BP { get; set; }
        public XYZ BLP { get; set; }
        public XYZ BLPbyFrameBP { get; set; }
        public XYZ TLP { get; set; }
        public XYZ TLPbyFrameBP { get; set; }
        public XYZ TRP { get; set; }
        public XYZ TRPbyFrameBP { get; set; }
        public XYZ BRP { get; set; }
        public XYZ BRPbyFrameBP { get; set; }
        public FrameOpening SubFrame { get; set; }
        public List<MemberM> Members { get; set; }
    }
}
