/*
 * Makes a text usable as a file name by replacing every forbidden character with an underscore;
 * null passes through as null.
 */
using System.IO;
using System.Linq;

namespace ElveVio.Utilities
{
    public static class FileNameUtils
    {
        // replaces characters not allowed in file names with '_'
        public static string FixFileNameValid(this string fileName)
        {
            if (fileName == null) return null;
            char[] invalid = Path.GetInvalidFileNameChars().Concat(new[] { '<', '>', ':', '"', '/', '\\', '|', '?', '*' }).ToArray();
            return new string(fileName.Select(c => invalid.Contains(c) ? '_' : c).ToArray());
        }
    }
}
