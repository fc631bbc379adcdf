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
            // Revit returns only the elements visible in the view. This stub does that only from
            // the view's Shown list. When that list is empty and the view is not a schedule, it
            // takes every element that is not a type, view, family or material and is either a
            // model element or owned by this view, without checking hiding, crop or level.
            _source = v is ViewSchedule || v.Shown.Count > 0 ? v.Shown.Select(document.GetElement).Where(e => e != null)
                : document.All.Where(e => !(e is ElementType) && !(e is View) && !(e is Family) && !(e is Material) && (!e.ViewSpecific || e.OwnerViewId == viewId));
            _filters.Add(e => true);
        }
        FilteredElementCollector Where(Func<Element, bool> f) { _filters.Add(f); return this; }
        public FilteredElementCollector OfClass(Type type) => Where(type.IsInstanceOfType);
        public FilteredElementCollector OfCategory(BuiltInCategory category) => Where(e => e.Category?.Id.IntegerValue == (int)category);
        public FilteredElementCollector OfCategoryId(ElementId categoryId) => Where(e => e.Category?.Id == categoryId);
        public FilteredElementCollector WhereElementIsNotElementType() => Where(e => !(e is ElementType));
        public FilteredElementCollector WherePasses(ElementFilter filter) => Where(filter.PassesFilter);
        IEnumerable<Element> Run()
        {
            if (_filters.Count == 0) throw new Exceptions.InvalidOperationException("The collector does not have a filter applied. Extraction or iteration of elements is not permitted without a filter.");
            return _source.Where(e => _filters.All(f => f(e))).ToList();
        }
        public Element FirstElement() => Run().FirstOrDefault();
        public IEnumerator<Element> GetEnumerator() => Run().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract class ElementFilter
    {
        protected ElementFilter(bool inverted) { Inverted = inverted; }
        public bool Inverted { get; }
        internal abstract bool Test(Element e);
        public bool PassesFilter(Element element) => element != null && Test(element) != Inverted;
    }
    public abstract class ElementQuickFilter : ElementFilter { protected ElementQuickFilter(bool inverted) : base(inverted) { } }
    public abstract class ElementSlowFilter : ElementFilter { protected ElementSlowFilter(bool inverted) : base(inverted) { } }
    public abstract class ElementLogicalFilter : ElementFilter
    {
        internal readonly List<ElementFilter> Filters;
        protected ElementLogicalFilter(IList<ElementFilter> filters) : base(false) { Filters = filters.ToList(); }
    }

    public class ElementCategoryFilter : ElementQuickFilter
    {
        readonly ElementId _cat;
        public ElementCategoryFilter(BuiltInCategory category) : this(category, false) { }
        public ElementCategoryFilter(BuiltInCategory category, bool inverted) : base(inverted) { _cat = new ElementId(category); }
        public ElementCategoryFilter(ElementId categoryId, bool inverted) : base(inverted) { _cat = categoryId; }
        internal override bool Test(Element e) => e.Category?.Id == _cat;
    }



    public class ElementIsElementTypeFilter : ElementQuickFilter
    {
        public ElementIsElementTypeFilter() : this(false) { }
        public ElementIsElementTypeFilter(bool inverted) : base(inverted) { }
        internal override bool Test(Element e) => e is ElementType;
    }


    public class ElementIntersectsSolidFilter : ElementSlowFilter
    {
        readonly Solid _solid;
        public ElementIntersectsSolidFilter(Solid solid) : this(solid, false) { }
        public ElementIntersectsSolidFilter(Solid solid, bool inverted) : base(inverted) { _solid = solid; }
        /// <summary>True when an element solid and the filter solid share volume.</summary>
        internal override bool Test(Element e) =>
            e.Solids().Any(s => BooleanOperationsUtils.ExecuteBooleanOperation(s, _solid, BooleanOperationsType.Intersect).Volume > 1e-9);
    }


    public class LogicalAndFilter : ElementLogicalFilter
    {
        public LogicalAndFilter(ElementFilter filter1, ElementFilter filter2) : this(new List<ElementFilter> { filter1, filter2 }) { }
        public LogicalAndFilter(IList<ElementFilter> filters) : base(filters) { }
        internal override bool Test(Element e) => Filters.All(f => f.PassesFilter(e));
    }
}
