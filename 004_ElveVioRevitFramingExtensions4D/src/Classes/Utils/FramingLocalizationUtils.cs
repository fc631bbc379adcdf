using Ac.Mui;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Utils
{
    // Texts of the framing tools, from the product's string table.
    public static class FramingLocalizationUtils
    {
        public static string GetString(string key) => Localization.GetString(key);

        public static string GetString(string key, string defaultText) => Localization.GetString(key, defaultText);
    }
}
