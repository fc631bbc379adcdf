using System;
using System.IO;
using System.Windows;
using ElveVio.Utilities.XmlExtentions;

namespace ElveVio.Common.UI
{
	// Restores a window's position and size from an XML file in the user's application data and saves them on closing.
	public static class ConfigurabelWindowSettingsAutomatic
	{
		public class WindowSettings
		{
			public double Left, Top, Width, Height;
		}

		public static void BindWindowSettingsToFile(Window window, string fileName)
		{
			string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ElveVio", fileName);
			WindowSettings s = path.DeserializeXmlFile<WindowSettings>();
			if (s != null && s.Width > 0 && s.Height > 0)
			{
				window.WindowStartupLocation = WindowStartupLocation.Manual;
				window.Left = s.Left;
				window.Top = s.Top;
				window.Width = s.Width;
				window.Height = s.Height;
			}
			window.Closing += (o, e) => new WindowSettings { Left = window.Left, Top = window.Top, Width = window.ActualWidth, Height = window.ActualHeight }.SerializeXmlFile(path);
		}
	}
}
