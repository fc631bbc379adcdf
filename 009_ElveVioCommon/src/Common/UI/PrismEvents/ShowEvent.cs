using Prism.Events;

namespace ElveVio.Common.UI.PrismEvents
{
	// Asks hidden dialogs to show again.
	public class ShowEvent : PubSubEvent
	{
	}
}
