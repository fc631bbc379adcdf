/*
 * Writes an object to an XML file at the given path, through an XML extension method.
 */
using ElveVio.Utilities.XmlExtentions;

namespace ElveVio.Revit.Extentions.Common
{
    public static class Serializer
    {
        public static void SerializeXml(object data, string path)
        {
            data.SerializeXmlFile(path);
        }
    }
}
