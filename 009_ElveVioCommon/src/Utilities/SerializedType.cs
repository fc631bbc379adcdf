using Autodesk.Revit.DB;

namespace ElveVio.Utilities
{
    // A Revit type kept by name and UniqueId, so it can be saved in XML and looked up again.
    public class SerializedType
    {
        public SerializedType()
        {
        }

        public SerializedType(FamilySymbol symbol)
        {
            TypeName = symbol.FamilyName + " : " + symbol.Name;
            TypeUID = symbol.UniqueId;
        }

        public string TypeName { get; set; }
        public string TypeUID { get; set; }
    }
}
