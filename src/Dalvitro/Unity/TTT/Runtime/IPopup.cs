/*
 * Popups that open and close, set up with confirm/cancel or close callbacks.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IPopup : IDisposable
	{
		void Open();
		void Close();
	}

	public interface IConfirmPopup : IPopup, IDisposable
	{
		void Setup(Action onConfirm, Action onCancel);
	}

	public interface IInfoPopup : IPopup, IDisposable
	{
		void Setup(Action onClose);
	}
}
