namespace ElveVio.GeometryAnalyzer.Enums
{
    /// <summary>
    /// Two direction names; Left is the default value.
    /// </summary>
    public enum VectorDirection { Left, YPositive }
}
