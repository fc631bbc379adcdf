/*
 * Wraps a delegate so that holding it does not keep the target object alive. The constructor picks
 * a strong or a weak form, and Invoke calls whichever was stored, doing nothing once a weak target
 * has been collected.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace ElveVio.Revit.WPFStyles.EventsHandlers.WeakAction
{
	// An action that does not keep its target object alive (unless asked to, or the target is a lambda closure).
	public class WeakAction
	{
		private readonly Delegate _strong;
		private readonly WeakReference _target;
		private readonly MethodInfo _method;

		public WeakAction(Action action, bool keepTargetAlive = false) : this((Delegate)action, keepTargetAlive)
		{
		}

		protected WeakAction(Delegate action, bool keepTargetAlive)
		{
			object target = action.Target;
			// Static methods (null target) and compiler-generated closure objects are held
			// strongly. Such a closure is usually referenced only by the delegate, so a weak
			// reference could let it be collected at once.
			if (keepTargetAlive || target == null || target.GetType().IsDefined(typeof(CompilerGeneratedAttribute), false))
			{
				_strong = action;
				return;
			}
			_target = new WeakReference(target);
			_method = action.Method;
		}

		public bool IsAlive => _strong != null || _target.IsAlive;

		protected void Invoke(params object[] args)
		{
			if (_strong != null)
			{
				_strong.DynamicInvoke(args);
				return;
			}
			object target = _target.Target;
			if (target != null)
				_method.Invoke(target, args);
		}

		public void Execute()
		{
			Invoke();
		}
	}
}
