using System.Collections.Generic;

namespace ElveVio.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    // Dimensions one item in a view.
    public interface IElementMeasurer<T>
    {
        IEnumerable<Autodesk.Revit.DB.Dimension> Measure(T item);
    }
}
