namespace ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.Composite
{
    // Fluent builder steps.
    public interface IBuilder<out T> { T Build(); }
}
