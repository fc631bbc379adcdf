namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
	// What names an exported element: CNC part name and number, FM SortMark, its layer's material, Mark.
	// The second names are the same values under the names HelperUtils uses.
	public enum ElementIdNameType
	{
		None, CNCMark, FMSortMark, MaterialName, Mark,
		PartNameAndNumber = CNCMark, SortMark = FMSortMark, MaterialId = MaterialName
	}
}
