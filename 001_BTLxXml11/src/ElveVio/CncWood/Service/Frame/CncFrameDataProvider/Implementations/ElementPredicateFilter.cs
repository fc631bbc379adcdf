/*
 * Wraps a condition as an element filter. A null element never belongs, and the condition is never
 * called with null.
 */
using System;
using Autodesk.Revit.DB;
using ElveVio.Common.Filtering.Interfaces;

namespace ElveVio.CncWood.Service.Frame.CncFrameDataProvider.Implementations
{
    /// <summary>An element filter given by a condition.</summary>
    public class ElementPredicateFilter : IFilter<Element>
    {
        private readonly Func<Element, bool> _condition;
        public ElementPredicateFilter(Func<Element, bool> condition) { _condition = condition; }

        public bool Belongs(Element item) => item != null && _condition(item);
    }
}
