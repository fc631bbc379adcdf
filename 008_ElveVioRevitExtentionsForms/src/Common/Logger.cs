using System;
using System.Collections.Generic;

namespace ElveVio.Revit.Extentions.Common
{
    // Collects the lines of one export (e.g. the files written) and echoes them to the console.
    public static class Logger
    {
        public static List<string> Lines { get; } = new List<string>();
        public static bool WriteTime { get; private set; }
        public static bool Quiet { get; private set; }

        // keepOld: keep earlier lines; writeTime: prefix lines with the time; quiet: do not echo
        public static void Init(bool keepOld, bool writeTime, bool quiet)
        {
            if (!keepOld) Lines.Clear();
            WriteTime = writeTime;
            Quiet = quiet;
        }

        public static void WriteLine(string line)
        {
            if (WriteTime) line = DateTime.Now.ToString("HH:mm:ss ") + line;
            Lines.Add(line);
            if (!Quiet) Console.WriteLine(line);
        }
    }
}
