namespace ElveVio.Common.Events
{
	// A validation error of one bound property, sent from a child view to its dialog's view model.
	public class ViewModelError
	{
		public string PropertyPath { get; set; }
		public string ErrorContent { get; set; }
	}
}
