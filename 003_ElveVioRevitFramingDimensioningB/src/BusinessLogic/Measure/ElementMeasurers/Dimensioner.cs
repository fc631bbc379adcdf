/*
 * Creates dimensions with the DimensionType set at call time, so the type can be changed between
 * calls.
 */
using Autodesk.Revit.DB;

namespace ElveVio.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    // Creates dimensions of one dimension type (null: the document's default).
    public class Dimensioner
    {
        private readonly Document _doc;

        public Dimensioner(Document doc)
        {
            _doc = doc;
        }

        public DimensionType DimensionType { get; set; }

        /// <summary>
        /// NewDimension changes the model, so this must run inside an open transaction.
        /// </summary>
        public Autodesk.Revit.DB.Dimension Create(View view, Line line, ReferenceArray references) =>
            _doc.Create.NewDimension(view, line, references, DimensionType);
    }
}
