using System.IO;
using System.Xml.Serialization;

namespace ElveVio.Revit.Extentions.Common
{
    public static class Serializer
    {
        public static void SerializeXml(object data, string path)
        {
            var serializer = new XmlSerializer(data.GetType());
            using (var stream = File.Create(path))
                serializer.Serialize(stream, data);
        }
    }
}
