/*
 * Writes each exception, prefixed with a sortable local timestamp, to standard error and appends
 * it to a log file under the roaming application data folder.
 */
using System;
using System.IO;

namespace ElveVio.Utilities.ErrorLogUtils
{
    // Appends errors to %APPDATA%/ElveVio/errors.log (and the console).
    public static class ErrorLogger
    {
        public static string LogFilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ElveVio", "errors.log");

        public static void LogError(Exception ex)
        {
            string text = DateTime.Now.ToString("s") + " " + ex;
            Console.Error.WriteLine(text);
            try
            {
                // The folder is created on demand. IO and access errors are ignored, so a locked
                // or read-only log leaves only the console copy of the message.
                Directory.CreateDirectory(Path.GetDirectoryName(LogFilePath));
                File.AppendAllText(LogFilePath, text + Environment.NewLine);
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }
    }
}
