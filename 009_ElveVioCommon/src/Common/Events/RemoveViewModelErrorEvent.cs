/*
 * Prism event for publishing a view model error to be removed.
 */
using Prism.Events;

namespace ElveVio.Common.Events
{
	public class RemoveViewModelErrorEvent : PubSubEvent<ViewModelError>
	{
	}
}
