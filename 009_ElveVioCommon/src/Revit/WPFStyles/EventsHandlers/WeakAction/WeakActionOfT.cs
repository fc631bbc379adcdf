/*
 * Adds a one-argument Execute that passes its parameter through the base's strong or weak
 * invocation.
 */
using System;

namespace ElveVio.Revit.WPFStyles.EventsHandlers.WeakAction
{
	// WeakAction with one argument.
	public class WeakAction<T> : WeakAction
	{
		public WeakAction(Action<T> action, bool keepTargetAlive = false) : base(action, keepTargetAlive)
		{
		}

		public void Execute(T parameter)
		{
			Invoke(parameter);
		}
	}
}
