namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
	// The WUP command of a trimming operation (written by name).
	public enum TrimmingOperationType
	{
		PSG, PAF
	}
}
