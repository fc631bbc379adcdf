using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace ElveVio.Revit.FramingExtensions4D.Forms.AssemblyErrorReport
{
    // Collects the problems met while making assemblies and their views: kind, element, message.
    public static class AssemblyErrorLoger
    {
        public static List<(ReportItemType Type, ElementId ElementId, string Message)> Items { get; } = new List<(ReportItemType, ElementId, string)>();

        public static void Log(ReportItemType type, Element element, string message)
        {
            Items.Add((type, element?.Id, message));
        }
    }
}
