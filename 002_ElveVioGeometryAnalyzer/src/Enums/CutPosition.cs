namespace ElveVio.GeometryAnalyzer.Enums
{
    // Side (or end) of a parsed member where a cut or marking lies.
    public enum CutPosition { NULL, Unknown, Left, Right, Bottom, BottomMin, TopSide, FenceSide, EndSide, Middle, End }
}
