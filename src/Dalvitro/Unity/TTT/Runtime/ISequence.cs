/*
 * Fluent sequence builder in which each Then, Together, Wait or ThenCoroutine call returns a
 * sequence to keep chaining. Overloads that take Action<Action> pass the step an extra callback
 * argument. Start takes an optional completion callback and returns a handle.
 */
using System;
using System.Collections;

namespace Dalvitro.Unity.TTT.Runtime
{
	[Keep]
	public interface ISequence
	{
		ISequence ThenCoroutine( Func<IEnumerator> coroutine );

		ISequence ThenCoroutine( Func<Action, IEnumerator> coroutine );

		ISequence Together( Action action, Action<Action> asyncAction );

		ISequence Together( Action<Action> asyncAction, Action action );

		ISequence Together( params Action<Action>[] asyncActions );

		ISequenceHandle Start( Action onCompleted = null );

		ISequence Then( Action<Action, Action> action );

		ISequence Then( Action<Action> asyncAction );

		ISequence Then( Action action );

		ISequence Wait( float seconds );
	}
}
