namespace ElveVio.CncWood.Dialogs
{
    /// <summary>Named by an alias in HelperUtils only; the export asks for no folder (the configuration gives it).</summary>
    public class DestinationWindow { }
}
