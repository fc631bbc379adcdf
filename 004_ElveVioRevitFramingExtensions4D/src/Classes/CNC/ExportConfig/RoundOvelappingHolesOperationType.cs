namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
	// The WUP command that cuts round holes of the sheathing (written by name).
	public enum RoundOvelappingHolesOperationType
	{
		MP
	}
}
