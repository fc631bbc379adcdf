using System.Diagnostics;
using System.Windows;
using System.Windows.Interop;

namespace ElveVio.Common.UI
{
	// Makes Revit's main window (the main window of the hosting process) the owner of a WPF window.
	public static class RevitOwnerWindowHandler
	{
		public static void SetOwner(Window window)
		{
			new WindowInteropHelper(window).Owner = Process.GetCurrentProcess().MainWindowHandle;
		}
	}
}
