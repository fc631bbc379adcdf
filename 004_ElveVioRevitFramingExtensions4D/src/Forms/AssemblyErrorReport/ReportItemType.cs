namespace ElveVio.Revit.FramingExtensions4D.Forms.AssemblyErrorReport
{
    public enum ReportItemType
    {
        SettingAssemblyViewNameFailed
    }
}
