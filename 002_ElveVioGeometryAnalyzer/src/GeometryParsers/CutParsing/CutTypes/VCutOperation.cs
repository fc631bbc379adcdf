using System.Collections.Generic;
using ElveVio.GeometryAnalyzer.Enums;
using ElveVio.GeometryAnalyzer.Models;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes
{
    // Cut data read by the CNC writers (no parser of the model geometry produces it yet).
    public class VCutOperation : CutBase
    {
        public VCutOperation() { Type = CutType.VCutOperation; }
        public CutPosition ReferenceSide1 { get; set; }
        public double Angle1 { get; set; }
        public double Angle2 { get; set; }
        public double Bevel1 { get; set; }
        public double Bevel2 { get; set; }
        public double CrossMeas1 { get; set; }
        public double CutCenterDistanceFromRightSide { get; set; }
        public List<FaceInfo> CutFaces { get; set; } = new List<FaceInfo>();
    }
}
