namespace ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model
{
    // The joins a custom configuration can be made for (one repository folder each).
    public enum CustomJoinKind
    {
        Header,
        Sill,
        TopSupport
    }
}
