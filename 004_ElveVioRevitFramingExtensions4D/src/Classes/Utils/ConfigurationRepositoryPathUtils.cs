namespace ElveVio.Revit.FramingExtensions4D.Classes.Utils
{
    public static class ConfigurationRepositoryPathUtils
    {
        // the framing tools' configurations live next to ElveVio.dll
        public static string GetFramingToolsMainToolFolder() => GLOBAL_PARAMETERS.AddInFolder;
    }
}
