/*
 * Two-dimensional point with X and Y, used for board outlines.
 */
namespace ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.iN4HornetSaw.DTO
{
    public class Point
    {
        public double X { get; set; }
        public double Y { get; set; }
    }
}
