/*
 * Presenters for showing a keyed message of a given Type, and for submitting one.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IMessagePresenter : IGamePresenter, IDisposable
	{
		Type MessageType { get; }
		void AnimateOut(Action onComplete);
		void Clear();
		void Receive(IKeyedMessage message);
	}

	public interface IMessageSourcePresenter : IGamePresenter, IDisposable
	{
		IKeyedMessage Message { get; }
		void Submit();
	}
}
