using System;
using System.Text.RegularExpressions;

namespace ElveVio.Utilities
{
    public static class StringUtils
    {
        public static string GetTimeStampWithMinutes() => DateTime.Now.ToString("yyyy-MM-dd_HH-mm");

        // the first run of digits in the text, e.g. "Level 2" -> 2
        public static bool ExtractIntegerFromString(string text, out int value)
        {
            value = 0;
            Match m = Regex.Match(text ?? "", @"\d+");
            return m.Success && int.TryParse(m.Value, out value);
        }
    }
}
