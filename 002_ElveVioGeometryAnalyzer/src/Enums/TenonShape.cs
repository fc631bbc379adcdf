/*
 * Five tenon shapes; the default value is Unknown.
 */
namespace ElveVio.GeometryAnalyzer.Enums
{
    public enum TenonShape { Unknown, Radius, Rectangular, Rounded, SquareKerf }
}
