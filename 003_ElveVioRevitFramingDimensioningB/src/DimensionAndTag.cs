/*
 * Holds a Revit dimension and an independent tag as one mutable pair, set through the constructor
 * or either property.
 */
using Autodesk.Revit.DB;

namespace ElveVio.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers {
  public class DimensionAndTag {
    public Autodesk.Revit.DB.Dimension Dimension { get; set; }

    public IndependentTag Tag { get; set; }

    public DimensionAndTag(Autodesk.Revit.DB.Dimension dimension, IndependentTag tag) {
      Dimension = dimension;
      Tag = tag;
    }
  }
}
