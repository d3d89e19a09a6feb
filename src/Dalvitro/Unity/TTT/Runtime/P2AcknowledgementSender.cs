/*
 * Sends a P2CommandAcknowledged for one session message and resends it until the peer acknowledges
 * it or the countdown runs out. The constructor wires the acknowledgement's events, plus a
 * client-timeout subscription held in a DisposableBag. Send starts the timer and makes the first
 * send. Acknowledgement calls onDelivered, the countdown calls onTimeout, and a client timeout
 * only cancels. Each of these paths unhooks everything through Dispose before its callback.
 */
using System;
using Dalvitro.Unity.TTT.Logic;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class P2AcknowledgementSender
	{
		private readonly P2CommandAcknowledged _acknowledgement;
		private readonly DisposableBag _disposer;
		private readonly Action _onDelivered;
		private readonly Action _onTimeout;
		private readonly P2Sender _sender;
		private readonly CountdownTimer _timer;

		public P2AcknowledgementSender(P2Sender sender, IP2SessionMessage message, float timeout, Action onDelivered, Action onTimeout)
		{
			_sender = sender;
			_onDelivered = onDelivered;
			_onTimeout = onTimeout;
			_disposer = new DisposableBag();
			_timer = new CountdownTimer(timeout, OnTimeout);
			_acknowledgement = new P2CommandAcknowledged(message.MessageId);
			_acknowledgement.Acknowledged += OnAcknowledged;
			_acknowledgement.Failed += OnFailed;
			_acknowledgement.Expired += OnExpired;
			sender.OnClientTimeout(OnClientTimeout, _disposer);
		}

		public void Send()
		{
			_timer.Start();
			_sender.Send(_acknowledgement);
			_sender.Flush();
		}

		private void OnAcknowledged(IP2OutgoingMessage msg)
		{
			Dispose();
			Callbacks.InvokeSafe(_onDelivered);
		}

		private void OnFailed(IP2OutgoingMessage msg)
		{
			Resend();
		}

		private void OnExpired(IP2OutgoingMessage msg)
		{
			Resend();
		}

		private void OnClientTimeout(P2Sender sender)
		{
			_acknowledgement.Cancel();
			Dispose();
		}

		private void OnTimeout()
		{
			_acknowledgement.Cancel();
			Dispose();
			Callbacks.InvokeSafe(_onTimeout);
		}

		private void Resend()
		{
			// Failures or expiries in the first 0.1 s after Start are dropped. For example, one at
			// 0.05 s sends nothing, while one at 0.3 s sends the acknowledgement again.
			if (_timer.SinceStart < 0.1f)
				return;

			_sender.Send(_acknowledgement);
			_sender.Flush();
		}

		private void Dispose()
		{
			_disposer.Dispose();
			_acknowledgement.Acknowledged -= OnAcknowledged;
			_acknowledgement.Failed -= OnFailed;
			_acknowledgement.Expired -= OnExpired;
			Disposables.SafeDispose(_timer);
		}
	}
}
