// Stand-in for the Revit API: the model file the stand-in's Application.OpenDocumentFile reads and Document.SaveAs writes.
//
// Format (XML, lengths in feet, ids int, points "x y z", lists separated by ';'):
// <model title="T" units="DUT_MILLIMETERS" activeView="id">
//   <element id="10" class="Wall" category="OST_Walls" name="W1" type="typeId" level="levelId" host="hostId" uniqueId="(optional)"
//            + per class: Wall flipped="1"; WallType function="Exterior"; FamilySymbol family="familyId" active="0" section="w h"
//              (a curve-driven instance of a symbol with a section gets a w x h beam under its line); FamilyInstance facing="x y z"
//              hand="x y z" structuralType="Beam" material="Wood" hostface="stable reference"; Part maker="id"; Level elevation="e";
//              View/ViewSchedule viewType="FloorPlan" scale="50" viewDirection= rightDirection= upDirection= origin=;
//              Material materialClass=; Dimension view="id" line="x y z x y z" refs="stable;stable"; IndependentTag tagged="id" view="id">
//     <param name="Comments" | builtin="ALL_MODEL_MARK" or "-1150420"  value="..." storage="String|Double|Integer|ElementId"
//            ptype="Text|Length|Integer|YesNo|Material|..." guid="(shared)" readonly="1" instance="1 (on a symbol: copied to new instances)"/>
//     <location curve="x1 y1 z1 x2 y2 z2"/> | <location arc="end0; end1; pointOnArc"/> | <location point="x y z" rotation="r"/>
//     <extrusion profile="x y z; x y z; ..." direction="x y z" depth="d"> <hole profile="..."/> </extrusion>   (one solid each)
//     <layer function="Structure|Substrate|Insulation|Finish1|Finish2|Membrane|StructuralDeck" width="w" material="id"/>  (types)
//     <source id="..."/> (Part, PartMaker)   <member id="..."/> (Truss, BeamSystem, AssemblyInstance)   <show id="..."/> (views)
//     <entity schema="guid" schemaName="Name">   (extensible storage; the schema is made from it when not yet known)
//       <field name="Data" type="System.String" value="..."/>   (type: System.String|Int32|Double|Boolean|Guid, Autodesk.Revit.DB.ElementId|XYZ)
//       <field name="L" container="Array" type="..."> <item value="..."/> </field>
//       <field name="M" container="Map" key="System.String" type="..."> <item key="..." value="..."/> </field>
//     </entity>
//   </element>
// </model>
// Category defaults by class when omitted. DirectShape shapes and sketch planes' planes are not written.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.DB
{
    internal static class ModelFile
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly Dictionary<string, Func<Element>> Classes = new Dictionary<string, Func<Element>>
        {
            ["Element"] = () => new Element(), ["ElementType"] = () => new ElementType(), ["Family"] = () => new Family(),
            ["FamilySymbol"] = () => new FamilySymbol(), ["FamilyInstance"] = () => new FamilyInstance(), ["Wall"] = () => new Wall(),
            ["WallType"] = () => new WallType(), ["Floor"] = () => new Floor(), ["FloorType"] = () => new FloorType(),
            ["Ceiling"] = () => new Ceiling(), ["CeilingType"] = () => new CeilingType(), ["RoofBase"] = () => new RoofBase(),
            ["FootPrintRoof"] = () => new FootPrintRoof(), ["ExtrusionRoof"] = () => new ExtrusionRoof(), ["RoofType"] = () => new RoofType(),
            ["Part"] = () => new Part(), ["PartMaker"] = () => new PartMaker(), ["AssemblyInstance"] = () => new AssemblyInstance(),
            ["Material"] = () => new Material(), ["Level"] = () => new Level(), ["View"] = () => new View(), ["ViewSchedule"] = () => new ViewSchedule(),
            ["Dimension"] = () => new Dimension(), ["DimensionType"] = () => new DimensionType(), ["IndependentTag"] = () => new IndependentTag(),
            ["DirectShape"] = () => new DirectShape(), ["Truss"] = () => new Truss(), ["TrussType"] = () => new TrussType(), ["BeamSystem"] = () => new BeamSystem(),
            ["SketchPlane"] = () => new SketchPlane(),
        };
        static readonly Dictionary<string, BuiltInCategory> DefaultCategory = new Dictionary<string, BuiltInCategory>
        {
            ["Wall"] = BuiltInCategory.OST_Walls, ["WallType"] = BuiltInCategory.OST_Walls, ["Floor"] = BuiltInCategory.OST_Floors, ["FloorType"] = BuiltInCategory.OST_Floors,
            ["Ceiling"] = BuiltInCategory.OST_Ceilings, ["CeilingType"] = BuiltInCategory.OST_Ceilings, ["RoofBase"] = BuiltInCategory.OST_Roofs,
            ["FootPrintRoof"] = BuiltInCategory.OST_Roofs, ["ExtrusionRoof"] = BuiltInCategory.OST_Roofs, ["RoofType"] = BuiltInCategory.OST_Roofs,
            ["Part"] = BuiltInCategory.OST_Parts, ["Level"] = BuiltInCategory.OST_Levels, ["View"] = BuiltInCategory.OST_Views, ["ViewSchedule"] = BuiltInCategory.OST_Schedules,
            ["Material"] = BuiltInCategory.OST_Materials, ["Truss"] = BuiltInCategory.OST_StructuralTruss, ["TrussType"] = BuiltInCategory.OST_StructuralTruss,
            ["BeamSystem"] = BuiltInCategory.OST_StructuralFramingSystem, ["Dimension"] = BuiltInCategory.OST_Dimensions, ["AssemblyInstance"] = BuiltInCategory.OST_Assemblies,
        };

        static double D(string s) => double.Parse(s, Inv);
        static XYZ P(string s) { var v = s.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(D).ToArray(); return new XYZ(v[0], v[1], v[2]); }
        static List<XYZ> Pts(string s) => s.Split(';').Where(x => x.Trim() != "").Select(P).ToList();
        static string S(double d) => d.ToString("R", Inv);
        static string S(XYZ p) => $"{S(p.X)} {S(p.Y)} {S(p.Z)}";
        static string S(IEnumerable<XYZ> pts) => string.Join("; ", pts.Select(S));
        static ElementId Id(XElement x, string a) => x.Attribute(a) is XAttribute at && at.Value != "" ? new ElementId(int.Parse(at.Value, Inv)) : ElementId.InvalidElementId;
        static T E<T>(string s) where T : struct => (T)Enum.Parse(typeof(T), s);
        static string V(object v) => v is XYZ p ? S(p) : v is ElementId id ? id.IntegerValue.ToString(Inv) : v is double d ? S(d) : Convert.ToString(v, Inv);
        static object V(Type t, string s) => t == typeof(XYZ) ? P(s) : t == typeof(ElementId) ? new ElementId(int.Parse(s, Inv)) : t == typeof(Guid) ? new Guid(s) : Convert.ChangeType(s, t, Inv);

        public static Document Read(ApplicationServices.Application app, string path)
        {
            if (!File.Exists(path)) throw new Exceptions.ArgumentException("The model file does not exist: " + path);
            var root = XDocument.Load(path).Root;
            var doc = new Document(app) { PathName = Path.GetFullPath(path), Title = (string)root.Attribute("title") ?? Path.GetFileNameWithoutExtension(path) };
            if (root.Attribute("units") != null) doc.UnitsValue = new Units(E<DisplayUnitType>(root.Attribute("units").Value));
            foreach (var x in root.Elements("element"))
            {
                var cls = (string)x.Attribute("class") ?? "Element";
                if (!Classes.TryGetValue(cls, out var make)) throw new Exceptions.ArgumentException("Unknown element class in model file: " + cls);
                var e = make();
                e.Id = Id(x, "id"); e.UniqueId = (string)x.Attribute("uniqueId"); e.Name = (string)x.Attribute("name") ?? "";
                var cat = (string)x.Attribute("category");
                if (cat != null) e.Category = Category.Get((int)E<BuiltInCategory>(cat));
                else if (DefaultCategory.TryGetValue(cls, out var dc)) e.Category = Category.Get((int)dc);
                if (e is Family fam) { fam.FamilyCategory = e.Category; e.Category = null; }
                e.TypeId = Id(x, "type"); e.LevelId = Id(x, "level");
                foreach (var p in x.Elements("param")) (p.Attribute("instance")?.Value == "1" && e is FamilySymbol fs ? fs.InstanceTemplate : e.Params).Add(ReadParam(e, p));
                var loc = x.Element("location");
                if (loc?.Attribute("curve") != null)
                {
                    var v = loc.Attribute("curve").Value.Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(D).ToArray();
                    e.Location = new LocationCurve { Curve = Line.CreateBound(new XYZ(v[0], v[1], v[2]), new XYZ(v[3], v[4], v[5])) };
                }
                else if (loc?.Attribute("arc") != null) { var v = Pts(loc.Attribute("arc").Value); e.Location = new LocationCurve { Curve = Arc.Create(v[0], v[1], v[2]) }; }
                else if (loc?.Attribute("point") != null) e.Location = new LocationPoint { Point = P(loc.Attribute("point").Value), Rotation = loc.Attribute("rotation") is XAttribute r ? D(r.Value) : 0 };
                foreach (var ex in x.Elements("extrusion"))
                    e.Extrusions.Add(new ExtrusionDef { Profile = Pts(ex.Attribute("profile").Value), Direction = P((string)ex.Attribute("direction") ?? "0 0 1"), Depth = D(ex.Attribute("depth").Value), Holes = ex.Elements("hole").Select(h => Pts(h.Attribute("profile").Value)).ToList() });
                e.Sources.AddRange(x.Elements("source").Select(s => Id(s, "id")));
                e.Members.AddRange(x.Elements("member").Select(s => Id(s, "id")));
                foreach (var en in x.Elements("entity")) ReadEntity(e, en);
                switch (e)
                {
                    case Wall w: w.FlippedFlag = (string)x.Attribute("flipped") == "1"; break;
                    case FamilySymbol s:
                        s.FamilyId = Id(x, "family"); s.Active = (string)x.Attribute("active") != "0";
                        if (x.Attribute("section") != null) s.Section = x.Attribute("section").Value.Split(' ').Where(t => t != "").Select(D).ToArray();
                        break;
                    case FamilyInstance f:
                        if (x.Attribute("facing") != null) f.Facing = P(x.Attribute("facing").Value);
                        if (x.Attribute("hand") != null) f.Hand = P(x.Attribute("hand").Value);
                        if (x.Attribute("structuralType") != null) f.StructuralType = E<StructuralType>(x.Attribute("structuralType").Value);
                        if (x.Attribute("material") != null) f.StructuralMaterialType = E<StructuralMaterialType>(x.Attribute("material").Value);
                        f.HostId = Id(x, "host"); f.HostFaceRep = (string)x.Attribute("hostface"); break;
                    case Part pt: pt.MakerId = Id(x, "maker"); break;
                    case Level l: l.Elevation = x.Attribute("elevation") is XAttribute el ? D(el.Value) : 0; break;
                    case Material m: m.MaterialClass = (string)x.Attribute("materialClass") ?? ""; break;
                    case View v:
                        v.ViewType = x.Attribute("viewType") is XAttribute vt ? E<ViewType>(vt.Value) : v is ViewSchedule ? ViewType.Schedule : ViewType.FloorPlan;
                        if (x.Attribute("scale") != null) v.Scale = int.Parse(x.Attribute("scale").Value, Inv);
                        if (x.Attribute("viewDirection") != null) v.ViewDirection = P(x.Attribute("viewDirection").Value);
                        if (x.Attribute("rightDirection") != null) v.RightDirection = P(x.Attribute("rightDirection").Value);
                        if (x.Attribute("upDirection") != null) v.UpDirection = P(x.Attribute("upDirection").Value);
                        if (x.Attribute("origin") != null) v.Origin = P(x.Attribute("origin").Value);
                        v.Shown.AddRange(x.Elements("show").Select(s => Id(s, "id"))); break;
                    case Dimension dm:
                        dm.OwnerViewId = Id(x, "view");
                        if (x.Attribute("line") != null) { var v = x.Attribute("line").Value.Split(new[] { ' ', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(D).ToArray(); dm.Line0 = Line.Make(new XYZ(v[0], v[1], v[2]), new XYZ(v[3], v[4], v[5])); }
                        break;
                    case IndependentTag tg: tg.Tagged = Id(x, "tagged"); tg.OwnerViewId = Id(x, "view"); break;
                }
                if (e is HostObjAttributes h && x.Elements("layer").Any())
                    h.Structure = CompoundStructure.CreateSimpleCompoundStructure(x.Elements("layer").Select(l => new CompoundStructureLayer(D(l.Attribute("width").Value), E<MaterialFunctionAssignment>((string)l.Attribute("function") ?? "Structure"), Id(l, "material"))).ToList());
                if (e is WallType wt && x.Attribute("function") != null) wt.Function = E<WallFunction>(x.Attribute("function").Value);
                doc.Add(e);
            }
            foreach (var x in root.Elements("element").Where(x => x.Attribute("refs") != null))
            {
                var dm = (Dimension)doc.GetElement(Id(x, "id"));
                foreach (var r in x.Attribute("refs").Value.Split(';').Where(s => s.Trim() != "")) dm.Refs.Append(Reference.ParseFromStableRepresentation(doc, r.Trim()));
            }
            doc.ActiveView = doc.GetElement(Id(root, "activeView")) as View;
            return doc;
        }

        static Parameter ReadParam(Element e, XElement p)
        {
            var bip = p.Attribute("builtin") is XAttribute b ? E<BuiltInParameter>(b.Value) : BuiltInParameter.INVALID;
            var st = p.Attribute("storage") is XAttribute s ? E<StorageType>(s.Value) : StorageType.String;
            var pt = p.Attribute("ptype") is XAttribute t ? E<ParameterType>(t.Value)
                : st == StorageType.Double ? ParameterType.Length : st == StorageType.Integer ? ParameterType.Integer : st == StorageType.ElementId ? ParameterType.Invalid : ParameterType.Text;
            var raw = (string)p.Attribute("value");
            object v = raw == null ? null : st == StorageType.Double ? D(raw) : st == StorageType.Integer ? int.Parse(raw, Inv) : st == StorageType.ElementId ? new ElementId(int.Parse(raw, Inv)) : (object)raw;
            return new Parameter(e, (string)p.Attribute("name"), bip, st, pt, v)
            {
                IsReadOnly = (string)p.Attribute("readonly") == "1", Guid = p.Attribute("guid") is XAttribute g ? new Guid(g.Value) : (Guid?)null
            };
        }

        static void ReadEntity(Element e, XElement x)
        {
            var guid = new Guid(x.Attribute("schema").Value);
            var schema = ExtensibleStorage.Schema.Lookup(guid);
            if (schema == null)
            {
                var b = new ExtensibleStorage.SchemaBuilder(guid).SetSchemaName(x.Attribute("schemaName").Value);
                foreach (var f in x.Elements("field"))
                {
                    string name = f.Attribute("name").Value, c = (string)f.Attribute("container");
                    var t = Type.GetType(f.Attribute("type").Value);
                    if (c == "Array") b.AddArrayField(name, t); else if (c == "Map") b.AddMapField(name, Type.GetType(f.Attribute("key").Value), t); else b.AddSimpleField(name, t);
                }
                schema = b.Finish();
            }
            var entity = new ExtensibleStorage.Entity(schema);
            foreach (var f in x.Elements("field"))
            {
                var field = schema.GetField(f.Attribute("name").Value);
                var items = f.Elements("item").ToList();
                if (field.ContainerType == ExtensibleStorage.ContainerType.Array)
                {
                    var list = (System.Collections.IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(field.ValueType));
                    items.ForEach(i => list.Add(V(field.ValueType, i.Attribute("value").Value)));
                    entity.Values[field.FieldName] = list;
                }
                else if (field.ContainerType == ExtensibleStorage.ContainerType.Map)
                {
                    var map = (System.Collections.IDictionary)Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(field.KeyType, field.ValueType));
                    items.ForEach(i => map.Add(V(field.KeyType, i.Attribute("key").Value), V(field.ValueType, i.Attribute("value").Value)));
                    entity.Values[field.FieldName] = map;
                }
                else entity.Values[field.FieldName] = V(field.ValueType, f.Attribute("value").Value);
            }
            e.Entities[guid] = entity;
        }

        static XElement WriteEntity(ExtensibleStorage.Entity entity)
        {
            var x = new XElement("entity", new XAttribute("schema", entity.SchemaGUID), new XAttribute("schemaName", entity.Schema.SchemaName));
            foreach (var field in entity.Schema.ListFields().Where(f => entity.Values.TryGetValue(f.FieldName, out var v) && v != null))
            {
                var f = new XElement("field", new XAttribute("name", field.FieldName));
                var v = entity.Values[field.FieldName];
                if (field.ContainerType != ExtensibleStorage.ContainerType.Simple) f.SetAttributeValue("container", field.ContainerType);
                if (field.ContainerType == ExtensibleStorage.ContainerType.Map) f.SetAttributeValue("key", field.KeyType.FullName);
                f.SetAttributeValue("type", field.ValueType.FullName);
                if (field.ContainerType == ExtensibleStorage.ContainerType.Array) f.Add(((System.Collections.IList)v).Cast<object>().Select(i => new XElement("item", new XAttribute("value", V(i)))));
                else if (field.ContainerType == ExtensibleStorage.ContainerType.Map)
                    f.Add(((System.Collections.IDictionary)v).Cast<System.Collections.DictionaryEntry>().Select(i => new XElement("item", new XAttribute("key", V(i.Key)), new XAttribute("value", V(i.Value)))));
                else f.SetAttributeValue("value", V(v));
                x.Add(f);
            }
            return x;
        }

        static XElement WriteParam(Parameter p, bool instance)
        {
            var x = new XElement("param");
            if (p.Bip != BuiltInParameter.INVALID) x.SetAttributeValue("builtin", p.Bip.ToString()); else x.SetAttributeValue("name", p.Definition.Name);
            if (p.Value != null) x.SetAttributeValue("value", p.Value is double d ? S(d) : p.Value is ElementId id ? id.IntegerValue.ToString(Inv) : Convert.ToString(p.Value, Inv));
            x.SetAttributeValue("storage", p.StorageType); x.SetAttributeValue("ptype", p.Definition.ParameterType);
            if (p.IsShared) x.SetAttributeValue("guid", p.GUID);
            if (p.IsReadOnly) x.SetAttributeValue("readonly", "1");
            if (instance) x.SetAttributeValue("instance", "1");
            return x;
        }

        public static void Write(Document doc, string path)
        {
            var root = new XElement("model", new XAttribute("title", doc.Title), new XAttribute("units", doc.GetUnits().GetFormatOptions(UnitType.UT_Length).DisplayUnits));
            if (doc.ActiveView != null) root.SetAttributeValue("activeView", doc.ActiveView.Id);
            string I(ElementId id) => id == null || id.IntegerValue == -1 ? null : id.IntegerValue.ToString(Inv);
            foreach (var e in doc.All)
            {
                var x = new XElement("element", new XAttribute("id", e.Id.IntegerValue), new XAttribute("uniqueId", e.UniqueId), new XAttribute("class", e.GetType().Name));
                var cat = (e as Family)?.FamilyCategory ?? e.Category;
                if (cat != null) x.SetAttributeValue("category", ((BuiltInCategory)cat.Id.IntegerValue).ToString());
                x.SetAttributeValue("name", e.Name); x.SetAttributeValue("type", I(e.TypeId)); x.SetAttributeValue("level", I(e.LevelId));
                switch (e)
                {
                    case Wall w: if (w.FlippedFlag) x.SetAttributeValue("flipped", "1"); break;
                    case WallType wt: x.SetAttributeValue("function", wt.Function); break;
                    case FamilySymbol s:
                        x.SetAttributeValue("family", I(s.FamilyId)); if (!s.Active) x.SetAttributeValue("active", "0");
                        if (s.Section != null) x.SetAttributeValue("section", string.Join(" ", s.Section.Select(S))); break;
                    case FamilyInstance f:
                        x.SetAttributeValue("facing", S(f.Facing)); x.SetAttributeValue("hand", S(f.Hand));
                        x.SetAttributeValue("structuralType", f.StructuralType); x.SetAttributeValue("material", f.StructuralMaterialType);
                        x.SetAttributeValue("host", I(f.HostId)); x.SetAttributeValue("hostface", f.HostFaceRep); break;
                    case Part pt: x.SetAttributeValue("maker", I(pt.MakerId)); break;
                    case Level l: x.SetAttributeValue("elevation", S(l.Elevation)); break;
                    case Material m: x.SetAttributeValue("materialClass", m.MaterialClass); break;
                    case View v:
                        x.SetAttributeValue("viewType", v.ViewType); x.SetAttributeValue("scale", v.Scale); x.SetAttributeValue("viewDirection", S(v.ViewDirection));
                        x.SetAttributeValue("rightDirection", S(v.RightDirection)); x.SetAttributeValue("upDirection", S(v.UpDirection)); x.SetAttributeValue("origin", S(v.Origin)); break;
                    case Dimension dm:
                        x.SetAttributeValue("view", I(dm.OwnerViewId));
                        if (dm.Line0 != null) x.SetAttributeValue("line", S(dm.Line0.GetEndPoint(0)) + " " + S(dm.Line0.GetEndPoint(1)));
                        x.SetAttributeValue("refs", string.Join(";", dm.Refs.Select(r => r.ConvertToStableRepresentation(doc))));
                        if (dm.Value != null) x.SetAttributeValue("value", S(dm.Value.Value)); break;
                    case IndependentTag tg: x.SetAttributeValue("tagged", I(tg.Tagged)); x.SetAttributeValue("view", I(tg.OwnerViewId)); break;
                }
                foreach (var p in e.Params) x.Add(WriteParam(p, false));
                if (e is FamilySymbol fs) foreach (var p in fs.InstanceTemplate) x.Add(WriteParam(p, true));
                if (e.Location is LocationCurve lc)
                {
                    if (lc.Curve is Arc a) x.Add(new XElement("location", new XAttribute("arc", S(new[] { a.GetEndPoint(0), a.GetEndPoint(1), a.Evaluate(0.5, true) }))));
                    else x.Add(new XElement("location", new XAttribute("curve", S(lc.Curve.GetEndPoint(0)) + " " + S(lc.Curve.GetEndPoint(1)))));
                }
                else if (e.Location is LocationPoint lp) x.Add(new XElement("location", new XAttribute("point", S(lp.Point)), new XAttribute("rotation", S(lp.Rotation))));
                var exts = e.Extrusions.ToList();
                if (exts.Count == 0 && e is FamilyInstance fi && fi.Symbol?.Section != null) // write the derived beam solid as plain geometry
                    foreach (var s in fi.Solids())
                    {
                        var prof = Enumerable.Reverse(s.Boundary[0][0]).ToList(); var v = s.Boundary[1][0][0] - prof[0];
                        exts.Add(new ExtrusionDef { Profile = prof, Direction = v.Normalize(), Depth = v.GetLength() });
                    }
                foreach (var ex in exts)
                    x.Add(new XElement("extrusion", new XAttribute("profile", S(ex.Profile)), new XAttribute("direction", S(ex.Direction)), new XAttribute("depth", S(ex.Depth)),
                        ex.Holes.Select(h => new XElement("hole", new XAttribute("profile", S(h))))));
                if (e is HostObjAttributes h2 && h2.Structure != null)
                    foreach (var l in h2.Structure.GetLayers())
                        x.Add(new XElement("layer", new XAttribute("function", l.Function), new XAttribute("width", S(l.Width)), new XAttribute("material", l.MaterialId.IntegerValue)));
                foreach (var s in e.Sources) x.Add(new XElement("source", new XAttribute("id", s.IntegerValue)));
                foreach (var s in e.Members) x.Add(new XElement("member", new XAttribute("id", s.IntegerValue)));
                if (e is View vw) foreach (var s in vw.Shown) x.Add(new XElement("show", new XAttribute("id", s.IntegerValue)));
                foreach (var en in e.Entities.Values) x.Add(WriteEntity(en));
                root.Add(x);
            }
            new XDocument(root).Save(path);
        }
    }
}
