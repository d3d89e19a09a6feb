using System;
using System.Collections;
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.Chains
{
	/// <summary>
	/// Fluent timer chain. For(t).Then(a).WaitFor(t2).Then(b) runs a after t seconds, then b t2
	/// seconds after a returns. Each link starts the next only once its own action has run.
	/// </summary>
	public class Wait
	{
		public interface IDelayedThen
		{
			IWaitAnother Then(Action action);
		}

		public interface IThen
		{
			IWaitAnother Then(Action action);
		}

		public interface IWaitAnother
		{
			IDelayedThen WaitFor(float time);
		}

		private class DelayedThenType : IDelayedThen
		{
			private readonly float time;
			private Action thisAction;
			private WaitAnotherType waitAnother;

			public DelayedThenType(float time)
			{
				this.time = time;
			}

			public IWaitAnother Then(Action action)
			{
				thisAction = action;
				waitAnother = new WaitAnotherType();

				return waitAnother;
			}

			public void Execute()
			{
				Action onWaitComplete = () =>
				{
					thisAction();
					waitAnother.Execute();
				};

				// Nothing runs until the previous link calls Execute. Then only records the
				// action, so the whole chain must be built before the first delay ends.
				DoWait(onWaitComplete).Asynchronously();
			}

			private IEnumerator DoWait(Action action)
			{
				yield return new WaitForSeconds(time);
				action();
			}
		}

		private class ThenType : IThen
		{
			private readonly float time;

			public ThenType(float time)
			{
				this.time = time;
			}

			public IWaitAnother Then(Action action)
			{
				var waitAnother = new WaitAnotherType();

				Action onWaitComplete = () =>
				{
					action.InvokeIfNotNull();
					waitAnother.Execute();
				};

				// A zero delay runs the action at once, during the Then call, and starts the next
				// link on the next update, once the rest of the chain is built.
				if (time == 0f)
				{
					action.InvokeIfNotNull();
					ForNextUpdate(waitAnother.Execute);
				}
				else
					DoWait(onWaitComplete).Asynchronously();

				return waitAnother;
			}

			private IEnumerator DoWait(Action action)
			{
				yield return new WaitForSeconds(time);
				action();
			}
		}

		private class WaitAnotherType : IWaitAnother
		{
			private DelayedThenType delayedThen;

			public IDelayedThen WaitFor(float time)
			{
				delayedThen = new DelayedThenType(time);

				return delayedThen;
			}

			public void Execute()
			{
				// The last link in a chain has no WaitFor, so the chain ends here.
				if (delayedThen == null)
					return;

				delayedThen.Execute();
			}
		}

		public static IThen For(float time)
		{
			return new ThenType(time);
		}

		/// <summary>
		/// Runs an action at the end of the current frame
		/// </summary>
		/// <param name="action">The action to be invoked</param>
		public static void ForEndOfFrame(Action action)
		{
			WaitForEndOfFrame(action).Asynchronously();
		}

		/// <summary>
		/// Runs an action after the next fixed update
		/// </summary>
		/// <param name="action">The action to be invoked</param>
		public static void ForFixedUpdate(Action action)
		{
			WaitForFixedUpdate(action).Asynchronously();
		}

		/// <summary>
		/// Runs an action once on the next update
		/// </summary>
		/// <param name="action">The action to be invoked</param>
		public static void ForNextUpdate(Action action)
		{
			Context.Eventing.OneTimeUpdate(action);
		}

		private static IEnumerator WaitForEndOfFrame(Action action)
		{
			yield return new WaitForEndOfFrame();
			action();
		}

		private static IEnumerator WaitForFixedUpdate(Action action)
		{
			yield return new WaitForFixedUpdate();
			action();
		}
	}
}
