using System.Collections.Generic;
using System.Windows;

namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportReport
{
	// Collects the members an export leaves out and shows them in a report.
	public static class FrameCncExportLogger
	{
		public static List<CncExportLogItem> LogItems { get; private set; } = new List<CncExportLogItem>();

		public static void Init()
		{
			LogItems = new List<CncExportLogItem>();
		}

		public static void Log(CncExportLogItem item)
		{
			LogItems.Add(item);
		}

		// Shows the report (modal); continueVisibility: whether the export may go on without the left-out members.
		// The answer is in CncExportLogMainView.DResult. False when there is nothing to report.
		public static bool ShowReport(int totalFrames, int exportableFrames, int notExportableFrames, Visibility continueVisibility)
		{
			if (LogItems.Count == 0)
				return false;
			string summary = string.Format(Ac.Mui.Localization.GetString("messageCncExportReportSummary",
				"Frames: {0}, exportable: {1}, not exportable: {2}. These members do not meet the filter criteria and are left out:"),
				totalFrames, exportableFrames, notExportableFrames);
			using (var view = new CncExportLogMainView(summary, LogItems, continueVisibility == Visibility.Visible))
				CncExportLogMainView.DResult = view.ShowDialog();
			return true;
		}
	}
}
