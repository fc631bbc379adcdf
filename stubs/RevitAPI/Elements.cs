// Stand-in for the Revit API (Revit 2019-2021): ElementId, Category, Reference, Element and its main subclasses, locations.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Autodesk.Revit.DB
{
    public class ElementId : IEquatable<ElementId>, IComparable<ElementId>
    {
        public ElementId(int id) { IntegerValue = id; }
        public ElementId(BuiltInCategory category) : this((int)category) { }
        public int IntegerValue { get; }
        public static ElementId InvalidElementId => new ElementId(-1);
        public bool Equals(ElementId o) => !(o is null) && o.IntegerValue == IntegerValue;
        public override bool Equals(object o) => Equals(o as ElementId);
        public override int GetHashCode() => IntegerValue;
        public int CompareTo(ElementId o) => IntegerValue.CompareTo(o.IntegerValue);
        public static bool operator ==(ElementId a, ElementId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(ElementId a, ElementId b) => !(a == b);
        public static bool operator <(ElementId a, ElementId b) => a.IntegerValue < b.IntegerValue;
        public static bool operator >(ElementId a, ElementId b) => a.IntegerValue > b.IntegerValue;
        public override string ToString() => IntegerValue.ToString();
    }

    public class LinkElementId
    {
        public LinkElementId(ElementId hostElementId) { HostElementId = hostElementId; }
        public ElementId HostElementId { get; }
    }

    public class Category
    {
        static readonly Dictionary<int, Category> _all = new Dictionary<int, Category>();
        static readonly Dictionary<BuiltInCategory, string> _names = new Dictionary<BuiltInCategory, string>
        {
            [BuiltInCategory.OST_GenericModel] = "Generic Models", [BuiltInCategory.OST_StructuralFraming] = "Structural Framing",
            [BuiltInCategory.OST_StructuralFramingSystem] = "Structural Beam Systems", [BuiltInCategory.OST_StructuralColumns] = "Structural Columns",
            [BuiltInCategory.OST_StructuralTruss] = "Structural Trusses", [BuiltInCategory.OST_StructConnections] = "Structural Connections",
            [BuiltInCategory.OST_Truss] = "Trusses", [BuiltInCategory.OST_GenericAnnotation] = "Generic Annotations",
            [BuiltInCategory.OST_StructuralFramingTags] = "Structural Framing Tags", [BuiltInCategory.OST_MultiCategoryTags] = "Multi-Category Tags"
        };
        Category(int id) { Id = new ElementId(id); var b = (BuiltInCategory)id; Name = _names.TryGetValue(b, out var n) ? n : b.ToString().Replace("OST_", ""); }
        public ElementId Id { get; }
        public string Name { get; }
        internal static Category Get(int id) { lock (_all) { if (!_all.TryGetValue(id, out var c)) _all[id] = c = new Category(id); return c; } }
    }

    public class Reference
    {
        public Reference(Element element) { ElementId = element.Id; UniqueId = element.UniqueId; }
        internal Reference(Element element, ElementReferenceType type, int index, GeometryObject target) : this(element) { ElementReferenceType = type; Index = index; Target = target; }
        internal readonly string UniqueId; internal int Index = -1; internal GeometryObject Target;
        public ElementId ElementId { get; }
        public ElementReferenceType ElementReferenceType { get; } = ElementReferenceType.REFERENCE_TYPE_NONE;
        public XYZ GlobalPoint { get; set; }
        public string ConvertToStableRepresentation(Document document) =>
            Index < 0 ? UniqueId : $"{UniqueId}:{Index}:{(ElementReferenceType == ElementReferenceType.REFERENCE_TYPE_LINEAR ? "LINEAR" : "SURFACE")}";
        public static Reference ParseFromStableRepresentation(Document document, string representation)
        {
            var parts = representation.Split(':'); var e = document.GetElement(parts[0]);
            if (e == null) throw new Exceptions.ArgumentException("No element for the reference " + representation);
            if (parts.Length < 3) return new Reference(e);
            var type = parts[2] == "LINEAR" ? ElementReferenceType.REFERENCE_TYPE_LINEAR : ElementReferenceType.REFERENCE_TYPE_SURFACE;
            var r = new Reference(e, type, int.Parse(parts[1]), null); r.Target = e.GetGeometryObjectFromReference(r); return r;
        }
    }

    public class ReferenceArray : System.Collections.Generic.IEnumerable<Reference>
    {
        readonly List<Reference> _items = new List<Reference>();
        public int Size => _items.Count;
        public Reference get_Item(int i) => _items[i];
        public void Append(Reference r) => _items.Add(r);
        public IEnumerator<Reference> GetEnumerator() => _items.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>An extrusion from the model file: the element's geometry.</summary>
    internal class ExtrusionDef
    {
        public List<XYZ> Profile; public List<List<XYZ>> Holes = new List<List<XYZ>>(); public XYZ Direction; public double Depth;
        public ExtrusionDef Transformed(Transform t) => new ExtrusionDef { Profile = Profile.Select(t.OfPoint).ToList(), Holes = Holes.Select(h => h.Select(t.OfPoint).ToList()).ToList(), Direction = t.OfVector(Direction), Depth = Depth };
        public Solid ToSolid() => GeometryCreationUtilities.Extrude(Profile, Holes, Direction.Normalize() * Depth);
    }

    public class Element : IDisposable
    {
        internal Element() { }
        internal readonly List<Parameter> Params = new List<Parameter>();
        internal readonly List<ExtrusionDef> Extrusions = new List<ExtrusionDef>();
        internal readonly List<ElementId> Members = new List<ElementId>();
        internal readonly List<ElementId> Sources = new List<ElementId>();
        internal readonly Dictionary<Guid, Entity> Entities = new Dictionary<Guid, Entity>();
        internal ElementId TypeId = ElementId.InvalidElementId;
        internal List<GeometryObject> Shape; // DirectShape

        public ElementId Id { get; internal set; }
        public string UniqueId { get; internal set; }
        public virtual string Name { get; set; } = "";
        public Document Document { get; internal set; }
        public Category Category { get; internal set; }
        public Location Location { get; internal set; }
        public ElementId LevelId { get; internal set; } = ElementId.InvalidElementId;
        public ElementId OwnerViewId { get; internal set; } = ElementId.InvalidElementId;
        public bool ViewSpecific => OwnerViewId != ElementId.InvalidElementId;
        public void Dispose() { }

        public Parameter LookupParameter(string name) => Params.FirstOrDefault(p => p.Definition.Name == name);
        public Parameter get_Parameter(Guid guid) => Params.FirstOrDefault(p => p.Guid == guid);
        public Parameter get_Parameter(BuiltInParameter parameterId)
        {
            var p = Params.FirstOrDefault(x => x.Bip == parameterId);
            if (p != null) return p;
            var type = Document?.GetElement(TypeId) as ElementType;
            switch (parameterId) // a few computed, read-only built-ins
            {
                case BuiltInParameter.ELEM_TYPE_PARAM: return type == null ? null : Parameter.ReadOnly(this, parameterId, StorageType.ElementId, type.Id);
                case BuiltInParameter.ELEM_FAMILY_AND_TYPE_PARAM: return type == null ? null : Parameter.ReadOnly(this, parameterId, StorageType.ElementId, type.Id);
                case BuiltInParameter.ELEM_FAMILY_PARAM: return type == null ? null : Parameter.ReadOnly(this, parameterId, StorageType.ElementId, (type as FamilySymbol)?.Family?.Id ?? type.Id);
                case BuiltInParameter.SYMBOL_NAME_PARAM: return this is ElementType ? Parameter.ReadOnly(this, parameterId, StorageType.String, Name) : null;
                case BuiltInParameter.ALL_MODEL_TYPE_NAME: return Parameter.ReadOnly(this, parameterId, StorageType.String, this is ElementType ? Name : type?.Name);
                case BuiltInParameter.ELEM_CATEGORY_PARAM: return Category == null ? null : Parameter.ReadOnly(this, parameterId, StorageType.ElementId, Category.Id);
            }
            return null;
        }
        public ParameterSet Parameters { get { var s = new ParameterSet(); foreach (var p in Params) s.Insert(p); return s; } }
        public IList<Parameter> GetOrderedParameters() => Params.ToList();

        internal virtual IEnumerable<Solid> Solids() => Shape != null ? Shape.OfType<Solid>() : Extrusions.Select(x => x.ToSolid());
        public GeometryElement get_Geometry(Options options)
        {
            var solids = Solids().ToList();
            if (options != null && options.ComputeReferences)
            {
                int fi = 0, ei = 0;
                foreach (var s in solids)
                {
                    foreach (var f in s.Faces) f.Reference = new Reference(this, ElementReferenceType.REFERENCE_TYPE_SURFACE, fi++, f);
                    foreach (var e in s.Edges) e.Reference = new Reference(this, ElementReferenceType.REFERENCE_TYPE_LINEAR, ei++, e);
                }
            }
            var mat = GetMaterialIds(false).FirstOrDefault() ?? ElementId.InvalidElementId;
            foreach (var f in solids.SelectMany(s => s.Faces)) f.MaterialElementId = mat;
            return solids.Count == 0 && !(Location is LocationCurve) ? null : new GeometryElement(solids);
        }
        public GeometryObject GetGeometryObjectFromReference(Reference reference)
        {
            if (reference.Index < 0) return null;
            var g = get_Geometry(new Options { ComputeReferences = true }); if (g == null) return null;
            var solids = g.OfType<Solid>();
            return reference.ElementReferenceType == ElementReferenceType.REFERENCE_TYPE_LINEAR
                ? (GeometryObject)solids.SelectMany(s => s.Edges).ElementAtOrDefault(reference.Index)
                : solids.SelectMany(s => s.Faces).ElementAtOrDefault(reference.Index);
        }
        public virtual BoundingBoxXYZ get_BoundingBox(View view)
        {
            var pts = Solids().Select(s => s.GetBoundingBox()).Where(b => b != null).SelectMany(b => new[] { b.Min, b.Max }).ToList();
            if (Location is LocationPoint lp) pts.Add(lp.Point);
            if (Location is LocationCurve lc) pts.AddRange(lc.Curve.Tessellate());
            if (pts.Count == 0) return null;
            return new BoundingBoxXYZ { Min = new XYZ(pts.Min(p => p.X), pts.Min(p => p.Y), pts.Min(p => p.Z)), Max = new XYZ(pts.Max(p => p.X), pts.Max(p => p.Y), pts.Max(p => p.Z)) };
        }
        public ElementId GetTypeId() => TypeId;
        public ElementId ChangeTypeId(ElementId typeId)
        {
            var old = TypeId; Document.Modify(() => TypeId = old); TypeId = typeId; return Id;
        }
        public ICollection<ElementId> GetMaterialIds(bool returnPaintMaterials)
        {
            var ids = new List<ElementId>();
            var type = Document?.GetElement(TypeId);
            foreach (var p in Params.Concat(type?.Params ?? Enumerable.Empty<Parameter>()))
                if (p.StorageType == StorageType.ElementId && p.Definition.ParameterType == ParameterType.Material && p.AsElementId().IntegerValue > 0) ids.Add(p.AsElementId());
            if (type is HostObjAttributes h && !(this is Part)) ids.AddRange(h.GetCompoundStructure()?.GetLayers().Select(l => l.MaterialId).Where(m => m.IntegerValue > 0) ?? Enumerable.Empty<ElementId>());
            return ids.Distinct().ToList();
        }
        public Entity GetEntity(Schema schema) => Entities.TryGetValue(schema.GUID, out var e) ? e.Copy() : new Entity();
        public void SetEntity(Entity entity)
        {
            var g = entity.SchemaGUID; var had = Entities.TryGetValue(g, out var old);
            Document.Modify(() => { if (had) Entities[g] = old; else Entities.Remove(g); });
            Entities[g] = entity.Copy();
        }
        internal void MoveGeometry(Transform t)
        {
            var ex = Extrusions.ToList(); Document?.Modify(() => { Extrusions.Clear(); Extrusions.AddRange(ex); });
            for (int i = 0; i < Extrusions.Count; i++) Extrusions[i] = Extrusions[i].Transformed(t);
        }
    }

    public class ElementType : Element
    {
    }

    public class Family : Element
    {
        /// <summary>A family's own Category is null, as in Revit; its category is this.</summary>
        public Category FamilyCategory { get; internal set; }
    }

    public class FamilySymbol : ElementType
    {
        internal ElementId FamilyId = ElementId.InvalidElementId; internal bool Active = true; internal double[] Section;
        internal readonly List<Parameter> InstanceTemplate = new List<Parameter>();
        public Family Family => Document?.GetElement(FamilyId) as Family;
        public string FamilyName => Family?.Name ?? "";
        public bool IsActive => Active;
        public void Activate() { if (Active) return; Document.Modify(() => Active = false); Active = true; }
    }

    public class Instance : Element
    {
        public virtual Transform GetTransform() => Transform.Identity;
    }

    public class FamilyInstance : Instance
    {
        internal XYZ Facing = XYZ.BasisY, Hand = XYZ.BasisX; internal ElementId HostId = ElementId.InvalidElementId; internal string HostFaceRep;
        public FamilySymbol Symbol { get => Document?.GetElement(TypeId) as FamilySymbol; set => ChangeTypeId(value.Id); }
        public Element Host => Document?.GetElement(HostId);
        public Reference HostFace => HostFaceRep == null ? null : Reference.ParseFromStableRepresentation(Document, HostFaceRep);
        public XYZ FacingOrientation => Facing;
        public Structure.StructuralType StructuralType { get; internal set; }
        public Structure.StructuralMaterialType StructuralMaterialType { get; internal set; }
        /// <summary>The "Structural Material" parameter of the instance, else of its type.</summary>
        public ElementId StructuralMaterialId => (LookupParameter("Structural Material") ?? Symbol?.LookupParameter("Structural Material"))?.AsElementId() ?? ElementId.InvalidElementId;
        /// <summary>
        /// SuperComponent is always null in this stub, even for instances listed by another
        /// instance's GetSubComponentIds. In Revit it gives the parent instance of a nested family
        /// instance.
        /// </summary>
        public FamilyInstance SuperComponent => null;
        public ICollection<ElementId> GetSubComponentIds() => Members.ToList();
        public override Transform GetTransform()
        {
            var t = Transform.Identity;
            t.Origin = Location is LocationPoint lp ? lp.Point : Location is LocationCurve lc && lc.Curve.IsBound ? lc.Curve.GetEndPoint(0) : XYZ.Zero;
            t.BasisX = Hand; t.BasisY = Facing; t.BasisZ = Hand.CrossProduct(Facing);
            return t;
        }
        internal override IEnumerable<Solid> Solids()
        {
            if (Extrusions.Count > 0 || !(Location is LocationCurve lc) || !(lc.Curve is Line l) || Symbol?.Section == null) return base.Solids();
            // a curve-driven beam of a symbol with a section: width x height, top on the location line
            double w = Symbol.Section[0], h = Symbol.Section[1]; var d = l.Direction; var side = XYZ.BasisZ.CrossProduct(d);
            side = side.IsZeroLength() ? XYZ.BasisX : side.Normalize(); var up = d.CrossProduct(side).Normalize();
            var p = l.GetEndPoint(0);
            var prof = new List<XYZ> { p + side * (w / 2), p - side * (w / 2), p - side * (w / 2) - up * h, p + side * (w / 2) - up * h };
            return new[] { new ExtrusionDef { Profile = prof, Direction = d, Depth = l.Length }.ToSolid() };
        }
    }

    public class HostObject : Element
    {
    }

    public class HostObjAttributes : ElementType
    {
        internal CompoundStructure Structure;
        public CompoundStructure GetCompoundStructure() => Structure?.Copy();
    }
    public class WallType : HostObjAttributes
    {
        public WallFunction Function { get; set; }
        public double Width => Structure?.GetWidth() ?? 0;
    }
    public class FloorType : HostObjAttributes { }
    public class CeilingType : HostObjAttributes { }
    public class RoofType : HostObjAttributes { }

    public class Wall : HostObject
    {
        internal bool FlippedFlag;
        public WallType WallType { get => Document?.GetElement(TypeId) as WallType; set => ChangeTypeId(value.Id); }
        /// <summary>Exterior side: left of the location line seen from above, negated when flipped.</summary>
        public XYZ Orientation
        {
            get
            {
                var c = (Location as LocationCurve)?.Curve; if (c == null) return XYZ.BasisY;
                var o = XYZ.BasisZ.CrossProduct(c.ComputeDerivatives(0.5, true).BasisX).Normalize();
                return FlippedFlag ? o.Negate() : o;
            }
        }
    }
    public class CeilingAndFloor : HostObject { }
    public class Floor : CeilingAndFloor { }
    public class Ceiling : CeilingAndFloor { }
    public class RoofBase : HostObject { }
    public class FootPrintRoof : RoofBase { }
    public class ExtrusionRoof : RoofBase { }

    public class CompoundStructureLayer
    {
        public CompoundStructureLayer() { }
        public CompoundStructureLayer(double width, MaterialFunctionAssignment function, ElementId materialId) { Width = width; Function = function; MaterialId = materialId; }
        public double Width { get; set; }
        public MaterialFunctionAssignment Function { get; set; }
        public ElementId MaterialId { get; set; } = ElementId.InvalidElementId;
        public int LayerId { get; internal set; }
        public bool LayerCapFlag { get; set; } = true;
    }

    public class CompoundStructure
    {
        readonly List<CompoundStructureLayer> _layers = new List<CompoundStructureLayer>();
        public static CompoundStructure CreateSimpleCompoundStructure(IList<CompoundStructureLayer> layers) { var c = new CompoundStructure(); c.SetLayers(layers); return c; }
        internal CompoundStructure Copy() => CreateSimpleCompoundStructure(_layers.Select(l => new CompoundStructureLayer(l.Width, l.Function, l.MaterialId) { LayerCapFlag = l.LayerCapFlag }).ToList());
        public IList<CompoundStructureLayer> GetLayers() => _layers.ToList();
        public void SetLayers(IList<CompoundStructureLayer> layers) { _layers.Clear(); _layers.AddRange(layers); for (int i = 0; i < _layers.Count; i++) _layers[i].LayerId = i; }
        public double GetWidth() => _layers.Sum(l => l.Width);
        /// <summary>Core: from the first to the last Structure layer (all layers when there is none).</summary>
        public int GetFirstCoreLayerIndex() { var i = _layers.FindIndex(l => l.Function == MaterialFunctionAssignment.Structure); return i < 0 ? 0 : i; }
        public int GetLastCoreLayerIndex() { var i = _layers.FindLastIndex(l => l.Function == MaterialFunctionAssignment.Structure); return i < 0 ? _layers.Count - 1 : i; }
    }

    public class Part : Element
    {
        internal ElementId MakerId = ElementId.InvalidElementId;
        public PartMaker PartMaker => Document?.GetElement(MakerId) as PartMaker;
        public ICollection<LinkElementId> GetSourceElementIds() => Sources.Select(s => new LinkElementId(s)).ToList();
    }

    public class PartMaker : Element
    {
    }

    public static class PartUtils
    {
        public static ICollection<ElementId> GetAssociatedParts(Document document, ElementId elementId, bool includePartsWithAssociatedParts, bool includeAllChildren)
        {
            var res = new List<ElementId>(); var todo = new Queue<ElementId>(new[] { elementId });
            while (todo.Count > 0)
            {
                var id = todo.Dequeue();
                foreach (var p in document.All.OfType<Part>().Where(p => p.Sources.Contains(id)))
                {
                    var hasChildren = document.All.OfType<Part>().Any(c => c.Sources.Contains(p.Id));
                    if (hasChildren && includeAllChildren) todo.Enqueue(p.Id);
                    if (!hasChildren || includePartsWithAssociatedParts) res.Add(p.Id);
                }
            }
            return res;
        }
        /// <summary>Each curve, a line on the sketch plane, divides along the plane through it square to the sketch plane, across the whole part
        /// (cuts must run along the part's extrusion direction). As in Revit the divided parts stay, as sources of the new ones.</summary>
        public static PartMaker DivideParts(Document document, ICollection<ElementId> elementIdsToDivide, ICollection<ElementId> intersectingReferenceIds, IList<Curve> curveArray, ElementId sketchPlaneId)
        {
            var n = ((SketchPlane)document.GetElement(sketchPlaneId)).GetPlane().Normal;
            var cuts = curveArray.Select(c => (o: c.GetEndPoint(0), m: (c.GetEndPoint(1) - c.GetEndPoint(0)).CrossProduct(n).Normalize())).ToList();
            var maker = new PartMaker(); maker.Sources.AddRange(elementIdsToDivide); document.AddNew(maker);
            foreach (var part in elementIdsToDivide.Select(document.GetElement).OfType<Part>().ToList())
                foreach (var ex in part.Extrusions)
                {
                    if (cuts.Any(c => Math.Abs(c.m.DotProduct(ex.Direction.Normalize())) > 1e-9)) throw new Exceptions.ArgumentException("The division curves must cut across the part's profile.");
                    var pieces = new List<List<(XYZ o, XYZ m)>> { new List<(XYZ o, XYZ m)>() };
                    foreach (var c in cuts)
                        pieces = pieces.SelectMany(s => new[] { s.Append(c).ToList(), s.Append((c.o, -c.m)).ToList() }).Where(s => Area(Clip(ex.Profile, s)) > 1e-9).ToList();
                    foreach (var s in pieces)
                    {
                        var p = new Part { Name = part.Name, Category = part.Category, TypeId = part.TypeId, LevelId = part.LevelId, MakerId = maker.Id };
                        p.Params.AddRange(part.Params.Select(x => new Parameter(p, x.Definition.Name, x.Bip, x.StorageType, x.Definition.ParameterType, x.Value) { Guid = x.Guid, IsReadOnly = x.IsReadOnly }));
                        p.Extrusions.Add(new ExtrusionDef { Profile = Clip(ex.Profile, s), Holes = ex.Holes.Select(h => Clip(h, s)).Where(h => Area(h) > 1e-9).ToList(), Direction = ex.Direction, Depth = ex.Depth });
                        p.Sources.Add(part.Id); document.AddNew(p);
                    }
                }
            return maker;
        }
        // the polygon's part on the inner side (m·(p - o) <= 0) of every plane (Sutherland-Hodgman)
        static List<XYZ> Clip(List<XYZ> poly, List<(XYZ o, XYZ m)> planes) => planes.Aggregate(poly, (pts, pl) =>
        {
            var res = new List<XYZ>();
            for (int i = 0; i < pts.Count; i++)
            {
                XYZ a = pts[i], b = pts[(i + 1) % pts.Count]; double da = pl.m.DotProduct(a - pl.o), db = pl.m.DotProduct(b - pl.o);
                if (da <= 0) res.Add(a);
                if (da * db < 0) res.Add(a + (b - a) * (da / (da - db)));
            }
            return res;
        });
        static double Area(List<XYZ> poly) => poly.Count < 3 ? 0 : poly.Select((p, i) => p.CrossProduct(poly[(i + 1) % poly.Count])).Aggregate(XYZ.Zero, (s, v) => s + v).GetLength() / 2;
    }

    public class AssemblyInstance : Element
    {
    }

    public class Material : Element
    {
        public string MaterialClass { get; set; } = "";
    }

    public class Level : Element
    {
        public double Elevation { get; set; }
    }

    public class View : Element
    {
        internal readonly List<ElementId> Shown = new List<ElementId>();
        public ViewType ViewType { get; internal set; }
        public int Scale { get; set; } = 100;
        public XYZ ViewDirection { get; internal set; } = XYZ.BasisZ;
        public XYZ RightDirection { get; internal set; } = XYZ.BasisX;
        public XYZ UpDirection { get; internal set; } = XYZ.BasisY;
        public XYZ Origin { get; internal set; } = XYZ.Zero;
    }

    public class ViewSchedule : View
    {
    }

    public class DimensionType : ElementType { }

    public class Dimension : Element
    {
        internal Line Line0; internal ReferenceArray Refs = new ReferenceArray();
        public ReferenceArray References => Refs;
        public View View => Document?.GetElement(OwnerViewId) as View;
        public DimensionType DimensionType { get => Document?.GetElement(TypeId) as DimensionType; set => ChangeTypeId(value.Id); }
        /// <summary>Distance of the two references along the dimension line; null for multi-segment dimensions.</summary>
        public double? Value
        {
            get
            {
                if (Refs.Size != 2 || Line0 == null) return null;
                var d = Line0.Direction; var a = RefPoint(Refs.get_Item(0)); var b = RefPoint(Refs.get_Item(1));
                return a == null || b == null ? (double?)null : Math.Abs((b - a).DotProduct(d));
            }
        }
        XYZ RefPoint(Reference r)
        {
            var e = Document.GetElement(r); var g = r.Target ?? e?.GetGeometryObjectFromReference(r);
            if (g is PlanarFace f) return f.Origin;
            if (g is Edge ed) return ed.Evaluate(0);
            if (e?.Location is LocationPoint lp) return lp.Point;
            if (e?.Location is LocationCurve lc) return lc.Curve.Evaluate(0.5, true);
            return e?.get_BoundingBox(null) is BoundingBoxXYZ bb ? (bb.Min + bb.Max) / 2 : null;
        }
    }

    public class IndependentTag : Element
    {
        internal ElementId Tagged = ElementId.InvalidElementId;
        public XYZ TagHeadPosition { get; set; }
        public bool HasLeader { get; set; }
        public TagOrientation TagOrientation { get; set; }
    }

    public class DirectShape : Element
    {
        public void SetShape(IList<GeometryObject> shape) { var old = Shape; Document.Modify(() => Shape = old); Shape = shape.ToList(); }
    }

    public class Location
    {
        internal Element Owner;
        public virtual bool Move(XYZ translation) { Apply(Transform.CreateTranslation(translation)); return true; }
        public virtual bool Rotate(Line axis, double angle) { Apply(Transform.CreateRotationAtPoint(axis.Direction, angle, axis.Origin)); return true; }
        internal virtual void Apply(Transform t) => Owner?.MoveGeometry(t);
    }

    public class LocationPoint : Location
    {
        XYZ _p = XYZ.Zero;
        public XYZ Point { get => _p; set { var old = _p; Owner?.Document?.Modify(() => _p = old); _p = value; } }
        public double Rotation { get; internal set; }
        internal override void Apply(Transform t) { base.Apply(t); Point = t.OfPoint(_p); Rotation += Math.Atan2(t.BasisX.Y, t.BasisX.X); }
    }

    public class LocationCurve : Location
    {
        Curve _c;
        public Curve Curve { get => _c; set { var old = _c; Owner?.Document?.Modify(() => _c = old); _c = value; } }
        internal override void Apply(Transform t) { base.Apply(t); Curve = _c.CreateTransformed(t); }
    }

    public static class ElementTransformUtils
    {
        public static void MoveElement(Document document, ElementId elementId, XYZ translation) => document.GetElement(elementId).Location?.Move(translation);
    }

}

namespace Autodesk.Revit.DB.Structure
{
    public class TrussType : FamilySymbol { }
    public class Truss : Element
    {
        public TrussType TrussType { get => Document?.GetElement(TypeId) as TrussType; set => ChangeTypeId(value.Id); }
    }
    public class BeamSystem : Element
    {
    }
}
