/*
 * Three named sides: left, right and down.
 */
namespace ElveVio.GeometryAnalyzer.Enums
{
    public enum PositionSide { LeftSide, RightSide, Down }
}
