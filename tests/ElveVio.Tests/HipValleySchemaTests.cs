using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.HipValley;
using Xunit;

namespace ElveVio.Tests
{
    public class HipValleySchemaTests
    {
        [Fact]
        public void Schema_KeepsTheInfoMapOfARafter()
        {
            var doc = ModelFiles.OpenDocument("roof.xml");
            var rafter = doc.GetElement(new ElementId(30));
            var schema = HipValleySchema.GetOrCreateSchema();
            Assert.Equal("t4r_RoofHipValleyInfo", schema.SchemaName);
            Assert.Same(schema, HipValleySchema.GetSchema());
            var entity = new Entity(schema);
            entity.Set<IDictionary<string, string>>(HipValleySchema.FieldName, new Dictionary<string, string> { ["kind"] = "Hip", ["side"] = "31" });
            using (var t = new Transaction(doc, "store")) { t.Start(); rafter.SetEntity(entity); t.Commit(); }
            var read = rafter.GetEntity(HipValleySchema.GetSchema()).Get<IDictionary<string, string>>(HipValleySchema.FieldName);
            Assert.Equal(new Dictionary<string, string> { ["kind"] = "Hip", ["side"] = "31" }, read);
        }
    }
}
