/*
 * Prism event for publishing a view model error to be added.
 */
using Prism.Events;

namespace ElveVio.Common.Events
{
	public class AddViewModelErrorEvent : PubSubEvent<ViewModelError>
	{
	}
}
