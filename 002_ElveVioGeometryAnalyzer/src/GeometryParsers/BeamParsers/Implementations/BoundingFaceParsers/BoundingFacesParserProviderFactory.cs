/*
 * Provide returns a new BoundingFacesParser on each call; the constructor's argument is not
 * stored.
 */
using ElveVio.ElementExtentions;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations.BoundingFaceParsers
{
    public class BoundingFacesParserProviderFactory
    {
        public BoundingFacesParserProviderFactory(DocumentContainer docH) { }
        public IBoundingFacesParser Provide() => new BoundingFacesParser();
    }
}
