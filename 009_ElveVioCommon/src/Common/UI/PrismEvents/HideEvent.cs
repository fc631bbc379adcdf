using Prism.Events;

namespace ElveVio.Common.UI.PrismEvents
{
	// Asks open dialogs to hide (e.g. while the user picks in Revit).
	public class HideEvent : PubSubEvent
	{
	}
}
