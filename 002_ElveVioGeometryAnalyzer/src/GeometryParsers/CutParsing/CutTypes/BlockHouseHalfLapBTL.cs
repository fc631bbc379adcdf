/*
 * Holds the parameters of a log-corner half-lap cut, made of up to four housing cuts plus numbered
 * extra values.
 */
using ElveVio.GeometryAnalyzer.Enums;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes
{
    // Cut data read by the CNC writers (no parser of the model geometry produces it yet).
    public class BlockHouseHalfLapBTL : CutBase
    {
        /// <summary>
        /// Type is set to LogCornerHalfLapping, not to a value named after the class.
        /// </summary>
        public BlockHouseHalfLapBTL() { Type = CutType.LogCornerHalfLapping; }
        /// <summary>
        /// Each lap is a full HousingCut with its own position and distances, and it stays null
        /// unless it is set.
        /// </summary>
        public HousingCut Lap1 { get; set; }
        public HousingCut Lap2 { get; set; }
        public HousingCut Lap3 { get; set; }
        public HousingCut Lap4 { get; set; }
        public double Lap3Shift { get; set; }
        public double Lap4Shift { get; set; }
        public double P03 { get; set; }
        public double P08 { get; set; }
        public double P09 { get; set; }
        public double P10 { get; set; }
        public double P11 { get; set; }
        public double P12 { get; set; }
        public double P13 { get; set; }
        public double P14 { get; set; }
        public double P15 { get; set; }
    }
}
