using Ac.Mui;

namespace ElveVio.Revit.FramingExtensions4D.Resources.ML
{
    // Texts of the smart assemblies, from the product's string table.
    public static class SmartAssembliesML
    {
        public static string GetString(string key) => Localization.GetString(key);
    }
}
