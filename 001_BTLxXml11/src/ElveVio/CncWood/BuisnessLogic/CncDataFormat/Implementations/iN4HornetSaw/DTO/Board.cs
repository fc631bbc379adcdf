using System.Collections.Generic;

namespace ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.iN4HornetSaw.DTO
{
    /// <summary>One framing member of a panel; inches, points from the panel's left/bottom (elevation) and left/front (bottom view).</summary>
    public class Board
    {
        public int PartIndex { get; set; }
        public string BoardGuid { get; set; }
        public string Label { get; set; }
        public string FamilyMemberName { get; set; }
        public int FamilyMember { get; set; }
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }
        public double StartBevel { get; set; }
        public double EndBevel { get; set; }
        public double BoardFeet { get; set; }
        public Material Material { get; set; }
        public List<Point> ElevationView { get; set; }
        public List<Point> BottomView { get; set; }
    }
}
