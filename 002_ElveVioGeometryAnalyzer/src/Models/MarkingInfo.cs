using System.Collections.Generic;
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.Enums;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

namespace ElveVio.GeometryAnalyzer.Models
{
    // A layout mark on a member: the outline (Loop) where another member (Beam) or a detail meets it, on side Position.
    public class MarkingInfo
    {
        public MarkingInfoType MarkType { get; set; }
        public CutPosition Position { get; set; }
        public List<Curve> Loop { get; set; } = new List<Curve>();
        public IParsedElement Beam { get; set; }
        public Element MarkingDetailElement { get; set; }
        public string MarkedUID { get; set; }
        // Identity of this mark.
        public string UID { get; } = System.Guid.NewGuid().ToString();
        public bool IsOnBounding { get; set; }
    }
}
