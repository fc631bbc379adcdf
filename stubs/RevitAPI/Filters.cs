// Stand-in for the Revit API (Revit 2019-2021): FilteredElementCollector and element filters over the in-memory document.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class FilteredElementCollector : IEnumerable<Element>
    {
        readonly Document _doc; readonly IEnumerable<Element> _source; readonly List<Func<Element, bool>> _filters = new List<Func<Element, bool>>();
        public FilteredElementCollector(Document document) { _doc = document; _source = document.All; }
        public FilteredElementCollector(Document document, ElementId viewId)
        {
            _doc = document; var v = document.GetElement(viewId) as View ?? throw new Exceptions.ArgumentException("viewId is not a view.");
            _source = v is ViewSchedule || v.Shown.Count > 0 ? v.Shown.Select(document.GetElement).Where(e => e != null)
                : document.All.Where(e => !(e is ElementType) && !(e is View) && !(e is Family) && !(e is Material) && (!e.ViewSpecific || e.OwnerViewId == viewId));
            _filters.Add(e => true);
        }
        public FilteredElementCollector(Document document, ICollection<ElementId> elementIds)
        {
            _doc = document; _source = elementIds.Select(document.GetElement).Where(e => e != null).ToList(); _filters.Add(e => true);
        }
        FilteredElementCollector Where(Func<Element, bool> f) { _filters.Add(f); return this; }
        public FilteredElementCollector OfClass(Type type) => Where(type.IsInstanceOfType);
        public FilteredElementCollector OfCategory(BuiltInCategory category) => Where(e => e.Category?.Id.IntegerValue == (int)category);
        public FilteredElementCollector OfCategoryId(ElementId categoryId) => Where(e => e.Category?.Id == categoryId);
        public FilteredElementCollector WhereElementIsElementType() => Where(e => e is ElementType);
        public FilteredElementCollector WhereElementIsNotElementType() => Where(e => !(e is ElementType));
        public FilteredElementCollector WherePasses(ElementFilter filter) => Where(filter.PassesFilter);
        public FilteredElementCollector Excluding(ICollection<ElementId> ids) => Where(e => !ids.Contains(e.Id));
        public FilteredElementCollector OwnedByView(ElementId viewId) => Where(e => e.OwnerViewId == viewId);
        public FilteredElementCollector WhereElementIsViewIndependent() => Where(e => !e.ViewSpecific);
        IEnumerable<Element> Run()
        {
            if (_filters.Count == 0) throw new Exceptions.InvalidOperationException("The collector does not have a filter applied. Extraction or iteration of elements is not permitted without a filter.");
            return _source.Where(e => _filters.All(f => f(e))).ToList();
        }
        public IList<Element> ToElements() => Run().ToList();
        public ICollection<ElementId> ToElementIds() => Run().Select(e => e.Id).ToList();
        public Element FirstElement() => Run().FirstOrDefault();
        public ElementId FirstElementId() => FirstElement()?.Id ?? ElementId.InvalidElementId;
        public int GetElementCount() => Run().Count();
        public IEnumerator<Element> GetEnumerator() => Run().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract class ElementFilter
    {
        protected ElementFilter(bool inverted) { Inverted = inverted; }
        public bool Inverted { get; }
        internal abstract bool Test(Element e);
        public bool PassesFilter(Element element) => element != null && Test(element) != Inverted;
        public bool PassesFilter(Document document, ElementId elementId) => PassesFilter(document.GetElement(elementId));
    }
    public abstract class ElementQuickFilter : ElementFilter { protected ElementQuickFilter(bool inverted) : base(inverted) { } }
    public abstract class ElementSlowFilter : ElementFilter { protected ElementSlowFilter(bool inverted) : base(inverted) { } }
    public abstract class ElementLogicalFilter : ElementFilter
    {
        internal readonly List<ElementFilter> Filters;
        protected ElementLogicalFilter(IList<ElementFilter> filters) : base(false) { Filters = filters.ToList(); }
        public IList<ElementFilter> GetFilters() => Filters.ToList();
    }

    public class ElementCategoryFilter : ElementQuickFilter
    {
        readonly ElementId _cat;
        public ElementCategoryFilter(BuiltInCategory category) : this(category, false) { }
        public ElementCategoryFilter(BuiltInCategory category, bool inverted) : base(inverted) { _cat = new ElementId(category); }
        public ElementCategoryFilter(ElementId categoryId) : this(categoryId, false) { }
        public ElementCategoryFilter(ElementId categoryId, bool inverted) : base(inverted) { _cat = categoryId; }
        public ElementId CategoryId => _cat;
        internal override bool Test(Element e) => e.Category?.Id == _cat;
    }

    public class ElementMulticategoryFilter : ElementQuickFilter
    {
        readonly List<int> _cats;
        public ElementMulticategoryFilter(ICollection<BuiltInCategory> categories) : this(categories, false) { }
        public ElementMulticategoryFilter(ICollection<BuiltInCategory> categories, bool inverted) : base(inverted) { _cats = categories.Select(c => (int)c).ToList(); }
        public ElementMulticategoryFilter(ICollection<ElementId> categoryIds) : this(categoryIds, false) { }
        public ElementMulticategoryFilter(ICollection<ElementId> categoryIds, bool inverted) : base(inverted) { _cats = categoryIds.Select(c => c.IntegerValue).ToList(); }
        internal override bool Test(Element e) => e.Category != null && _cats.Contains(e.Category.Id.IntegerValue);
    }

    public class ElementClassFilter : ElementQuickFilter
    {
        readonly Type _type;
        public ElementClassFilter(Type type) : this(type, false) { }
        public ElementClassFilter(Type type, bool inverted) : base(inverted) { _type = type; }
        internal override bool Test(Element e) => _type.IsInstanceOfType(e);
    }

    public class ElementIsElementTypeFilter : ElementQuickFilter
    {
        public ElementIsElementTypeFilter() : this(false) { }
        public ElementIsElementTypeFilter(bool inverted) : base(inverted) { }
        internal override bool Test(Element e) => e is ElementType;
    }

    public class BoundingBoxIntersectsFilter : ElementQuickFilter
    {
        readonly Outline _o; readonly double _tol;
        public BoundingBoxIntersectsFilter(Outline outline) : this(outline, 0, false) { }
        public BoundingBoxIntersectsFilter(Outline outline, bool inverted) : this(outline, 0, inverted) { }
        public BoundingBoxIntersectsFilter(Outline outline, double tolerance) : this(outline, tolerance, false) { }
        public BoundingBoxIntersectsFilter(Outline outline, double tolerance, bool inverted) : base(inverted) { _o = outline; _tol = tolerance; }
        internal override bool Test(Element e) { var b = e.get_BoundingBox(null); return b != null && _o.Intersects(new Outline(b.Min, b.Max), _tol); }
    }

    public class ElementIntersectsSolidFilter : ElementSlowFilter
    {
        readonly Solid _solid;
        public ElementIntersectsSolidFilter(Solid solid) : this(solid, false) { }
        public ElementIntersectsSolidFilter(Solid solid, bool inverted) : base(inverted) { _solid = solid; }
        public Solid GetSolid() => _solid;
        /// <summary>True when an element solid and the filter solid share volume.</summary>
        internal override bool Test(Element e) =>
            e.Solids().Any(s => BooleanOperationsUtils.ExecuteBooleanOperation(s, _solid, BooleanOperationsType.Intersect).Volume > 1e-9);
    }

    public class LogicalOrFilter : ElementLogicalFilter
    {
        public LogicalOrFilter(ElementFilter filter1, ElementFilter filter2) : this(new List<ElementFilter> { filter1, filter2 }) { }
        public LogicalOrFilter(IList<ElementFilter> filters) : base(filters) { }
        internal override bool Test(Element e) => Filters.Any(f => f.PassesFilter(e));
    }

    public class LogicalAndFilter : ElementLogicalFilter
    {
        public LogicalAndFilter(ElementFilter filter1, ElementFilter filter2) : this(new List<ElementFilter> { filter1, filter2 }) { }
        public LogicalAndFilter(IList<ElementFilter> filters) : base(filters) { }
        internal override bool Test(Element e) => Filters.All(f => f.PassesFilter(e));
    }
}
