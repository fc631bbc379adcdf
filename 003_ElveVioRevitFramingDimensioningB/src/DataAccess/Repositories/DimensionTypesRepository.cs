/*
 * Looks up a dimension type by id; an unknown id, or the id of another element kind, gives null.
 */
using Autodesk.Revit.DB;

namespace ElveVio.Revit.FramingDimensioning.DataAccess.Repositories
{
    // The dimension types of a document.
    public class DimensionTypesRepository
    {
        private readonly Document _doc;

        public DimensionTypesRepository(Document doc)
        {
            _doc = doc;
        }

        public DimensionType GetDimensionType(ElementId id) => _doc.GetElement(id) as DimensionType;
    }
}
