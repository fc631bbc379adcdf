/*
 * Wraps XmlSerializer for files and for in-memory copies. A missing file reads as null, and
 * writing creates the target folder first.
 */
using System.IO;
using System.Xml.Serialization;

namespace ElveVio.Utilities.XmlExtentions
{
	// Reads and writes one object as an XML file (XmlSerializer).
	public static class XmlFileExtentions
	{
		public static T DeserializeXmlFile<T>(this string path) where T : class
		{
			if (!File.Exists(path))
				return null;
			using (FileStream s = File.OpenRead(path))
				return new XmlSerializer(typeof(T)).Deserialize(s) as T;
		}

		public static void SerializeXmlFile(this object item, string path)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
			// File.Create truncates an existing file, so its old content is already gone if
			// serialization then fails.
			using (FileStream s = File.Create(path))
				new XmlSerializer(item.GetType()).Serialize(s, item);
		}

		// a deep copy, through XML
		public static T CopyThroughXml<T>(this T item) where T : class
		{
			// The copy holds only what XmlSerializer writes, such as public read-write properties
			// and fields.
			var serializer = new XmlSerializer(typeof(T));
			using (var writer = new StringWriter())
			{
				serializer.Serialize(writer, item);
				using (var reader = new StringReader(writer.ToString()))
					return (T)serializer.Deserialize(reader);
			}
		}
	}
}
