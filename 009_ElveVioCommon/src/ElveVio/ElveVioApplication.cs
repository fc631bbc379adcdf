/*
 * Builds the add-in's ribbon at Revit startup: one tab, plus one push button for each entry of
 * Commands that points to a command class in this assembly. Entries are walked in array order, and
 * a new panel is made whenever an entry's panel name differs from the previous entry's. Entries of
 * one panel must therefore stay adjacent, or a second panel of the same name would be requested.
 */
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
            Tuple.Create("CNC", "Export to CNC", "ElveVio.CncWood.Commands.ExportToCncCommand"),
            Tuple.Create("CNC", "Export Settings", "ElveVio.CncWood.Commands.ExportSettingsCommand"),
            Tuple.Create("Framing", "Part Configuration", "ElveVio.Revit.FramingExtensions4D.Commands.PartConfigurationCommand"),
            Tuple.Create("Framing", "Sheathing Configuration", "ElveVio.Revit.FramingExtensions4D.Commands.SheathingConfigurationCommand"),
            Tuple.Create("Framing", "Smart Assemblies Settings", "ElveVio.Revit.FramingExtensions4D.Commands.SmartAssembliesSettingsCommand"),
            Tuple.Create("Framing", "Split Single Part", "ElveVio.Revit.FramingExtensions4D.Commands.SplitSinglePartCommand"),
            Tuple.Create("Framing", "Split Plates", "ElveVio.Revit.FramingExtensions4D.Commands.SplitPlatesCommand"),
            Tuple.Create("Framing", "Custom Framing Joins", "ElveVio.Revit.FramingExtensions4D.Commands.CustomJoinsConfigurationCommand"),
            Tuple.Create("Framing", "CNC Nailing Lines", "ElveVio.Revit.FramingExtensions4D.Commands.CncNailingLinesCommand"),
            Tuple.Create("Roof", "Insert Girder", "ElveVio.Revit.FramingExtensions4D.Commands.InsertGirderCommand"),
            Tuple.Create("Roof", "Modify Girder", "ElveVio.Revit.FramingExtensions4D.Commands.ModifyGirderCommand"),
            Tuple.Create("Dimensioning", "Measure Elements", "ElveVio.Revit.FramingDimensioning.Commands.MeasureElementsCommand"),
        };

        public Result OnStartup(UIControlledApplication application)
        {
            // The tab must exist before the panels, which are created inside it by name.
            application.CreateRibbonTab(TabName);
            var path = typeof(ElveVioApplication).Assembly.Location;
            RibbonPanel panel = null;
            foreach (var command in Commands)
            {
                // Because panel starts null, the first entry always opens a panel.
                if (panel?.Name != command.Item1)
                    panel = application.CreateRibbonPanel(TabName, command.Item1);
                // The button's internal name is the command class name after the last dot, e.g.
                // "ExportToCncCommand". The full class name and this assembly's path tell Revit
                // which class to run, so every listed command must live in this assembly's file.
                panel.AddItem(new PushButtonData(command.Item3.Substring(command.Item3.LastIndexOf('.') + 1), command.Item2, path, command.Item3));
            }
            return Result.Succeeded;
        }

        public Result OnShutdown(UIControlledApplication application)
        {
            // There is nothing to release on shutdown.
            return Result.Succeeded;
        }
    }
}
