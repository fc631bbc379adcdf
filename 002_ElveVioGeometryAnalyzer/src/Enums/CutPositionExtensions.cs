namespace ElveVio.GeometryAnalyzer.Enums
{
    public static class CutPositionExtensions
    {
        // Machine reference side (1..4) of a long side: top 1, fence 2, bottom 3, back (BottomMin) 4.
        public static int GetRederenceSide(this CutPosition position)
        {
            switch (position)
            {
                case CutPosition.TopSide: return 1;
                case CutPosition.FenceSide: return 2;
                case CutPosition.Bottom: return 3;
                default: return 4;
            }
        }
    }
}
