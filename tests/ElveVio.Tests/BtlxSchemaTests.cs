using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using BTLxXml;
using ElveVio.Revit.Extentions.Common;
using Xunit;
using Hh = HundeggerScValueObject;

namespace ElveVio.Tests
{
    public class BtlxSchemaTests
    {
        static T RoundTrip<T>(T data)
        {
            var path = Path.GetTempFileName();
            try
            {
                Serializer.SerializeXml(data, path);
                using (var stream = File.OpenRead(path))
                    return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
            finally { File.Delete(path); }
        }

        static PartType Part(string guid, string designation, double length, ProcessingBaseType processing)
        {
            var part = new PartType { Designation = designation, Length = length, Width = 38, Height = 89, SingleMemberNumber = 1 };
            part.Transformations = new ComponentTypeTransformations();
            part.Transformations.Transformation.Add(new ReferenceType
            {
                GUID = guid,
                Position = new CoordinateSystemType { ReferencePoint = new CoordinateType { X = 10 }, XVector = new CoordinateType { X = 1 }, YVector = new CoordinateType { Y = 1 } }
            });
            part.Processings = new ComponentTypeProcessings();
            part.Processings.Items.Add(processing);
            return part;
        }

        [Fact]
        public void Btlx_ProjectWithPartsAndComposite_RoundTrips()
        {
            var doc = new BTLx { Version = BTLxVersion.Item11, Language = "en", Project = new ProjectType { Name = "P1", Parts = new ProjectTypeParts() } };
            doc.Project.Parts.Part.Add(Part("{A}", "Stud", 2400, new JackRafterCutType { Name = "Cut", ReferencePlaneID = 1, Orientation = OrientationType.end, StartX = 2400, Angle = 45 }));
            doc.Project.Parts.Part.Add(Part("{B}", "Plate", 3000, new DrillingType { Name = "Drill", ReferencePlaneID = 2, StartX = 150, Diameter = 12, DepthLimited = BooleanType.no }));
            var layer = new CompositeLayerType { Designation = "Wall", Layer = 1 };
            layer.PartRefs.PartRef.Add(new ReferenceType { GUID = "{A}" });
            layer.PartRefs.PartRef.Add(new ReferenceType { GUID = "{B}" });
            doc.Project.Composites = new ProjectTypeComposites();
            doc.Project.Composites.CompositeLayer.Add(layer);

            var back = RoundTrip(doc);

            Assert.Equal(BTLxVersion.Item11, back.Version);
            Assert.Equal("P1", back.Project.Name);
            Assert.Equal(2, back.Project.Parts.Part.Count);
            var cut = Assert.IsType<JackRafterCutType>(Assert.Single(back.Project.Parts.Part[0].Processings.Items));
            Assert.Equal(OrientationType.end, cut.Orientation);
            Assert.Equal(2400, cut.StartX);
            Assert.Equal(45, cut.Angle);
            Assert.Equal(1u, cut.ReferencePlaneID);
            var drill = Assert.IsType<DrillingType>(Assert.Single(back.Project.Parts.Part[1].Processings.Items));
            Assert.Equal(12, drill.Diameter);
            Assert.Equal(BooleanType.no, drill.DepthLimited);
            Assert.Equal("Plate", back.Project.Parts.Part[1].Designation);
            Assert.Equal(3000, back.Project.Parts.Part[1].Length);
            Assert.Equal("{B}", back.Project.Parts.Part[1].Transformations.Transformation[0].GUID);
            Assert.Equal(10, back.Project.Parts.Part[0].Transformations.Transformation[0].Position.ReferencePoint.X);
            var backLayer = Assert.Single(back.Project.Composites.CompositeLayer);
            Assert.Equal("Wall", backLayer.Designation);
            Assert.Equal(new[] { "{A}", "{B}" }, backLayer.PartRefs.PartRef.ConvertAll(r => r.GUID));
        }

        [Fact]
        public void Hundegger_JobWithTwoParts_RoundTrips()
        {
            Hh.PartType HhPart(int id, string name, object operation, Hh.ItemsChoiceType choice) => new Hh.PartType
            {
                PartId = id, Name = name, Width = 38, Height = 140, Length = 3000,
                Operations = new Hh.OperationsType { Items = new[] { operation }, OperationChoiseTypeArray = new[] { choice } }
            };
            var job = new Hh.JobType
            {
                Operator = "tester",
                AttDefs = new[] { new Hh.AttDefType { Name = Hh.UserAttDefEnumerateType.User_Attribut_1, Title = "Software", Hint = "ElveVio" } },
                Parts = new[]
                {
                    HhPart(1, "Rafter", new Hh.SawCutType { ReferenceSide = 1, LengthMeas = 3000, Angle = 60, Orientation = Hh.PartEndEnumerationType.Right }, Hh.ItemsChoiceType.SawCut),
                    HhPart(2, "Purlin", new Hh.DrillingType { ReferenceSide = 2, LengthMeas = 500, DrillDiam = 16, HoleDepth = 38 }, Hh.ItemsChoiceType.Drilling)
                }
            };

            var back = RoundTrip(job);

            Assert.Equal("tester", back.Operator);
            Assert.Equal("Software", back.AttDefs[0].Title);
            Assert.Equal(2, back.Parts.Length);
            Assert.Equal("Purlin", back.Parts[1].Name);
            var saw = Assert.IsType<Hh.SawCutType>(Assert.Single(back.Parts[0].Operations.Items));
            Assert.Equal(60, saw.Angle);
            Assert.Equal(Hh.PartEndEnumerationType.Right, saw.Orientation);
            Assert.Equal(Hh.ItemsChoiceType.Drilling, back.Parts[1].Operations.OperationChoiseTypeArray[0]);
            var drill = Assert.IsType<Hh.DrillingType>(back.Parts[1].Operations.Items[0]);
            Assert.Equal(16, drill.DrillDiam);
            Assert.Equal(500, drill.LengthMeas);
        }
    }
}
