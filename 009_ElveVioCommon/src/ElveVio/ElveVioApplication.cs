using System;
using Autodesk.Revit.UI;

namespace ElveVio
{
    /// <summary>
    /// The add-in's application: makes the ribbon buttons of the add-in's commands.
    /// </summary>
    public class ElveVioApplication : IExternalApplication
    {
        public const string TabName = "ElveVio";

        /// <summary>Ribbon panel, button text and command class of each button.</summary>
        public static readonly Tuple<string, string, string>[] Commands =
        {
        };

        public Result OnStartup(UIControlledApplication application)
        {
            application.CreateRibbonTab(TabName);
            var path = typeof(ElveVioApplication).Assembly.Location;
            RibbonPanel panel = null;
            foreach (var command in Commands)
            {
                if (panel?.Name != command.Item1)
                    panel = application.CreateRibbonPanel(TabName, command.Item1);
                panel.AddItem(new PushButtonData(command.Item3.Substring(command.Item3.LastIndexOf('.') + 1), command.Item2, path, command.Item3));
            }
            return Result.Succeeded;
        }

        public Result OnShutdown(UIControlledApplication application)
        {
            return Result.Succeeded;
        }
    }
}
