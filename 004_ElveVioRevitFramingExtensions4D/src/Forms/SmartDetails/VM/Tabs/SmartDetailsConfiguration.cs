namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
	// The smart-details settings the detail-priority tabs show; the tabs read nothing of it yet.
	public class SmartDetailsConfiguration
	{
	}
}
