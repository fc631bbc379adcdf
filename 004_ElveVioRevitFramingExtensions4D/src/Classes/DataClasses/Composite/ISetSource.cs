/*
 * Fluent step: takes a TSource source and returns the next step type.
 */
namespace ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.Composite
{
    public interface ISetSource<in TSource, out TNext> { TNext SetSource(TSource source); }
}
