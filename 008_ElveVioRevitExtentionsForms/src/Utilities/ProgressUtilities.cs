/*
 * Keeps progress state in static properties shared by every caller and echoes it to the console.
 * Show must be called first: status and comment text is stored at any time, but it is printed only
 * while IsShown is true. Hide ends the display, and the overload without an argument also clears
 * the stored text.
 */
using System;

namespace ElveVio.Revit.Extentions.Utilities
{
    // Progress of a long command, reported as lines on the console (title, status, comment).
    public static class ProgressUtilities
    {
        public static bool IsShown { get; private set; }
        public static string Title { get; private set; }
        public static string Status { get; private set; }
        public static string Comment { get; private set; }

        public static void Show(string title, bool topMost)
        {
            Title = title;
            Show();
        }

        public static void Show()
        {
            IsShown = true;
            Console.WriteLine("[progress] " + Title);
        }

        public static void SetStatus(string status)
        {
            Status = status;
            if (IsShown) Console.WriteLine("[progress] " + status);
        }

        public static void SetComment(string comment, bool append)
        {
            // With append, the new text joins the stored text after a space; e.g. "a" and then "b"
            // gives "a b". Only the new part is printed.
            Comment = append && !string.IsNullOrEmpty(Comment) ? Comment + " " + comment : comment;
            if (IsShown) Console.WriteLine("[progress]   " + comment);
        }

        public static void Hide()
        {
            Hide(true);
        }

        // clear: forget title, status and comment
        public static void Hide(bool clear)
        {
            IsShown = false;
            if (clear) Title = Status = Comment = null;
        }
    }
}
