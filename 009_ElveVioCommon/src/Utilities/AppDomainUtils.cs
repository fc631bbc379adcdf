using System;
using System.IO;
using System.Xml.Serialization;

namespace ElveVio.Utilities
{
    public static class AppDomainUtils
    {
        // Settings files in the user's application data folder (%AppData%\ElveVio).
        public static class ApplicationData
        {
            public static string Folder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ElveVio");

            // the object read from the file, null when there is no such file
            public static object DeserializeXml(Type type, string fileName)
            {
                string path = Path.Combine(Folder, fileName);
                if (!File.Exists(path)) return null;
                using (FileStream s = File.OpenRead(path))
                    return new XmlSerializer(type).Deserialize(s);
            }
        }
    }
}
