using System;
using System.IO;

namespace ElveVio.Utilities
{
    public static class InputOutputUtilities
    {
        public const int MaxPathLength = 259; // Windows MAX_PATH without the terminator

        // true when the path is short enough to be written; showMessage: say so on the console otherwise
        public static bool CheckFilePathLength(string path, bool showMessage)
        {
            bool ok = !string.IsNullOrEmpty(path) && path.Length <= MaxPathLength;
            if (!ok && showMessage) Console.WriteLine("Path too long (" + (path?.Length ?? 0) + " > " + MaxPathLength + "): " + path);
            return ok;
        }

        public static bool FileExists(string path) => File.Exists(path);

        public static string GetFileDirectoryPath(string path) => string.IsNullOrEmpty(path) ? "" : Path.GetDirectoryName(path);

        public static string GetFileNameWithoutExtension(string path) => string.IsNullOrEmpty(path) ? "" : Path.GetFileNameWithoutExtension(path);
    }
}
