/*
 * Abstract base that gives the cut kinds their shared placement, angle and size fields, plus an
 * optional alternative cut.
 */
using ElveVio.GeometryAnalyzer.Enums;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes
{
    // Members shared by the cut kinds. Lengths in internal units, angles in radians.
    public abstract class CutBase : ICut
    {
        /// <summary>
        /// Set by the subclass constructors to mark which kind of cut this is.
        /// </summary>
        public CutType Type { get; set; }
        public CutPosition Position { get; set; }
        public double DistanceFromStart1 { get; set; }
        public double DistanceFromReferenceSide { get; set; }
        public double Angle { get; set; }
        public double Bevel { get; set; }
        public double Rotation { get; set; }
        public double CutDepth { get; set; }
        public double CutLenght { get; set; }
        public double CutWidth { get; set; }
        public VectorDirection Orientation { get; set; }
        /// <summary>
        /// Another ICut that can stand in for this one; it is null unless set.
        /// </summary>
        public ICut AlternativeCut { get; set; }
    }
}
