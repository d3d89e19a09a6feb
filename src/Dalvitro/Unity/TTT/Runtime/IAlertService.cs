/*
 * Disposable alert channel: open/close with Shown/Hidden events, send and read text, Received
 * event.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IAlertService : IDisposable
	{
		event Action Shown;
		event Action Hidden;
		event Action<string> Received;

		void Open();
		void Close();

		void Send(string message);

		void Read(string message);
	}
}
