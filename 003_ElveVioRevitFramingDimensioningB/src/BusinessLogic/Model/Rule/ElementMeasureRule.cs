using Autodesk.Revit.DB;

namespace ElveVio.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    // How an element is measured: the dimension type of its dimensions.
    public class ElementMeasureRule
    {
        public DimensionType DimensionType { get; set; }
    }
}
