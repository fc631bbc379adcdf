namespace ElveVio.Revit.FramingExtensions4D.Resources.ML
{
    // Keys of the smart-assemblies texts in the string table.
    public static class SmartAssemblies
    {
        public const string warnSettingAssemblyViewNameFailed = nameof(warnSettingAssemblyViewNameFailed);
    }
}
