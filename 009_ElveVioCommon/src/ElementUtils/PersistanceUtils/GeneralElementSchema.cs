/*
 * Stores and reads one XML-serialized object per element under an extensible storage schema
 * identified by a GUID. GetSchema reuses the schema already registered with that GUID or builds
 * one with a single public string field. SaveInfo replaces any earlier entity of the same schema
 * on the element, and GetInfo reads the same field back.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace ElveVio.ElementUtils.PersistanceUtils
{
    // Keeps one T on an element: extensible storage of the given schema, one string field with T serialized as XML.
    // Writing needs the caller's open transaction.
    public class GeneralElementSchema<T> where T : class
    {
        private const string DataField = "Data";
        private readonly Guid _schemaGuid;
        private readonly string _schemaName;

        public GeneralElementSchema(Guid schemaGuid, string schemaName)
        {
            _schemaGuid = schemaGuid;
            _schemaName = schemaName;
        }

        public Schema GetSchema()
        {
            // The builder runs only when no schema with this GUID is registered yet; later calls
            // get the registered one.
            Schema schema = Schema.Lookup(_schemaGuid);
            if (schema != null) return schema;
            var builder = new SchemaBuilder(_schemaGuid);
            builder.SetReadAccessLevel(AccessLevel.Public);
            builder.SetWriteAccessLevel(AccessLevel.Public);
            builder.SetSchemaName(_schemaName);
            builder.AddSimpleField(DataField, typeof(string));
            return builder.Finish();
        }

        public void SaveInfo(Element element, T info)
        {
            var entity = new Entity(GetSchema());
            using (var writer = new StringWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, info);
                entity.Set(DataField, writer.ToString());
            }
            element.SetEntity(entity);
        }

        // the stored T, null when the element has none
        public T GetInfo(Element element)
        {
            Entity entity = element?.GetEntity(GetSchema());
            string xml = entity != null && entity.IsValid() ? entity.Get<string>(DataField) : null;
            // No entity, an invalid entity or an empty string all read as null, while malformed
            // XML makes Deserialize throw.
            if (string.IsNullOrEmpty(xml)) return null;
            using (var reader = new StringReader(xml))
                return new XmlSerializer(typeof(T)).Deserialize(reader) as T;
        }
    }
}
