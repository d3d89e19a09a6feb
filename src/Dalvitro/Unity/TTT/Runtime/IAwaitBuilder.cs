/*
 * Fluent contracts for awaiting a message of type TMessage. A builder either adds a filter with
 * Match and then sets a timeout, or sets a timeout directly. The timeout stage then either takes a
 * receive callback with Then, which returns a cancellable handle, or is dropped with Forget. The
 * builder's Timeout requires an onTimeout callback, while the filter stage's defaults it to null.
 * ISequencedMessage is both a message and a filter and carries a uint sequence.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IAwaitBuilder<TMessage> where TMessage : IMessage
	{
		IAwaitFilter<TMessage> Match(IMessageFilter filter);
		IAwaitTimeout<TMessage> Timeout(float seconds, Action onTimeout);
	}

	public interface IAwaitFilter<TMessage> where TMessage : IMessage
	{
		IAwaitTimeout<TMessage> Timeout(float seconds, Action onTimeout = null);
	}

	public interface IAwaitTimeout<TMessage> where TMessage : IMessage
	{
		IAwaitHandle Then(Action<TMessage> onReceived);
		void Forget();
	}

	public interface IAwaitHandle
	{
		void Cancel();
	}

	public interface ISequencedMessage : IMessageFilter, IMessage
	{
		uint Sequence { get; }
		void SetSequence(uint sequence);
	}
}
