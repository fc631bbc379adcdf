/*
 * Defines and registers a Revit extensible-storage schema that holds hip/valley rafter info in one
 * string-to-string map field. GetOrCreateSchema looks the schema up by its static GUID and builds
 * it only when none is registered. GetSchema only looks it up. Both return null instead of
 * throwing when Revit raises an exception.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;

using Autodesk.Revit.DB.ExtensibleStorage;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof.HipValley
{
    public class HipValleySchema
    {
        private static Guid _schemaGuid = new Guid("59BC8DF2-7168-4697-9F00-F18AAEC47B03");


        private static readonly string _schemaName = "t4r_RoofHipValleyInfo";
        private static readonly string _documentation = "Schema for inserted hip/valley rafter info";

        private static readonly string _fieldName = "Info";

        public HipValleySchema()
        {
        }

        public static string  FieldName
        {
            get { return _fieldName; }
        }

        public static Guid SchemaGuid
        {
            get { return _schemaGuid; }
            // Changing the GUID redirects every later lookup and creation, so a schema registered
            // under the old GUID is no longer found.
            set { _schemaGuid = value; }
        }

        private static Schema CreateSchema()
        {
            var schemaBuilder = new SchemaBuilder(_schemaGuid);

            schemaBuilder.SetReadAccessLevel(AccessLevel.Public);
            schemaBuilder.SetWriteAccessLevel(AccessLevel.Public);

            schemaBuilder.SetVendorId("AGAC");

            schemaBuilder.SetSchemaName(_schemaName);


            if (_documentation != null)
            {
                schemaBuilder.SetDocumentation(_documentation);
            }


            // Entries are keyed and valued by strings under FieldName, which readers must use to
            // get the map.
            var filedBuilder = schemaBuilder.AddMapField(_fieldName, typeof(String), typeof(String));

            filedBuilder.SetDocumentation(_documentation);

            Schema schema = schemaBuilder.Finish();

            return schema;
        }

        public static Schema GetSchema()
        {
         try
         {
             var schema = Schema.Lookup(_schemaGuid);
             return schema;
         }
         catch
         {
             
         }
         // Reached only when Lookup throws; a missing schema already returns null above.
         return null;
        }

        public static Schema GetOrCreateSchema()
        {
            try
            {
                var schema = Schema.Lookup(_schemaGuid);

                // Building only when Lookup finds nothing lets repeated calls reuse the schema
                // already registered under this GUID.
                if (schema == null)
                {
                    schema = CreateSchema();
                }

                return schema;
            }
            catch
            {
            }

            return null;
        }

    }
}
