namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartDetails
{
	public static class LocalizedFileNameProvider
	{
		// The file name of a picture for the UI language; the pictures ship in English only, so it is the name itself.
		public static string GetLocalizedFileName(string fileName)
		{
			return fileName;
		}
	}
}
