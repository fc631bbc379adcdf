/*
 * Supplies the elements of a Revit document that match a type fixed at construction, by passing
 * the document and stored type to a collector helper.
 */
using System;
using System.Collections.Generic;
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.ElementUtils;
using Autodesk.Revit.DB;

namespace ElveVio.Common.ValueProviders.Implementations.ElementValues
{
    public class ElementsProviderOfType : IValueProvider<Document, List<Element>>
    {
        private System.Type _type;
        /// <summary>
        /// The type is stored without any check and reaches the collector unchanged on each call.
        /// </summary>
        public ElementsProviderOfType(System.Type type)
        {
            this._type = type;
        }

        public List<Element> Provide(Document doc)
        {
            return CollectorUtils.GetElementsOfCategoryClass(doc, _type);
        }
    }
}
