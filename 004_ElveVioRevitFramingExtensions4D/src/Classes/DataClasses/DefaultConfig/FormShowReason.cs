namespace ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    // Why a configuration form is shown.
    public enum FormShowReason
    {
        Create, Edit
    }
}
