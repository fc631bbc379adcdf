/*
 * Fluent step: takes frame vectors and returns the next step type.
 */
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.Composite
{
    public interface ISetFrameVectors<out TNext> { TNext SetFrameVectors(FrameVectorBase frameVectors); }
}
