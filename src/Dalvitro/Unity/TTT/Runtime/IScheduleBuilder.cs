/*
 * Fluent scheduling: Then queues an action and returns a step, and a step's Delay takes an
 * optional action. Both delays return a cancellable handle.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IScheduleBuilder
	{
		IScheduleStep Then(Action action);
		IScheduledHandle Delay(float seconds, Action action);
	}

	public interface IScheduleStep
	{
		IScheduledHandle Delay(float seconds, Action action = null);
	}

	public interface IScheduledHandle
	{
		void Cancel();
	}
}
