/*
 * Dimensions one element per call. It builds a generic element measurer on the held UI document
 * and gives its dimensioner the dimension type looked up by the rule's type id. It then hands the
 * element and the same rule to that measurer.
 */
using System.Collections.Generic;
using ElveVio.ElementExtentions;
using ElveVio.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using ElveVio.Revit.FramingDimensioning.DataAccess.Repositories;
using Autodesk.Revit.DB;

namespace ElveVio.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    public class SingleElementMeasurerGeneric : IElementMeasurer<Element> {
        private DocumentContainer _docH;
        private ElementMeasureRule _measurementRule;
        private DimensionTypesRepository _dimensionTypeProvider;

        public SingleElementMeasurerGeneric(DocumentContainer docH,
            ElementMeasureRule rule, DimensionTypesRepository dimensionTypeProvider) {
            _docH = docH;
            _measurementRule = rule;
            this._dimensionTypeProvider = dimensionTypeProvider;
        }

        public IEnumerable<Autodesk.Revit.DB.Dimension> Measure(Element item) {
            IList<Autodesk.Revit.DB.Dimension> dimensions = null;
            // The object cast forces a plain reference null check. A null element skips measuring,
            // so callers get null rather than an empty list.
            if ((object)item != null) {
                // A fresh measurer is created on every call, so no measurer state carries over
                // between elements.
                var measurer = new ElementMeasurerGeneric(_docH.UiDoc) {
                    Dimensioner = {
                        DimensionType =
                            _dimensionTypeProvider.GetDimensionType(_measurementRule.DimensionType.Id)
                    }
                };

                dimensions = measurer.MeasureElement(item, _measurementRule);
            }

            return dimensions;
        }
    }
}
