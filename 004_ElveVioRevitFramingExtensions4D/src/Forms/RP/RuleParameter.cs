namespace ElveVio.Revit.FramingExtensions4D.Forms.RP
{
	// One rule parameter of a tab; its value may itself be a collection of tabs (double-tab openings).
	public class RuleParameter
	{
		public object ValueObject { get; set; }
	}
}
