using ElveVio.GeometryAnalyzer.Enums;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes
{
    // Cut data read by the CNC writers (no parser of the model geometry produces it yet).
    public class SimpleScarf : CutBase
    {
        public SimpleScarf() { Type = CutType.ScarfSimple; }
        public double Length { get; set; }
        public double DepthAtReferenceEdge { get; set; }
        public double DepthAtOpositeReferenceSide { get; set; }
        public double DrillingDiameter1 { get; set; }
        public double DrillingDiameter2 { get; set; }
    }
}
