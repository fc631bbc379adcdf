namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations
{
    // Parses a member of a host without frame vectors (a view or a family instance): sides follow the model axes.
    public class BeamParserWithTransformToXYZBaseAndLeftPointOnZero : BeamParserBase
    {
    }
}
