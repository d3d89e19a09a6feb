/*
 * Builds send operations in fluent steps. Each one sends a command or session message and waits,
 * within a timeout, for an incoming message. SendBody for a session message stamps it with the
 * next id and waits for a P2CommandAcknowledged with that id. SendBody for a plain command waits
 * for any message of the type named in Expect. ExpectOperation holds all state. It subscribes to
 * the command's events and to incoming messages, then sends and flushes. It resends on failure or
 * expiry, and through a 0.25 s timer once the command is acknowledged. It finishes on a valid
 * message, the countdown, cancellation or client loss.
 */
using System;
using Dalvitro.Unity.TTT.Logic;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class P2ServerExpectableSender
	{
		private readonly P2Sender _sender;
		private uint _uid;

		public P2ServerExpectableSender(P2Sender sender)
		{
			_sender = sender;
		}

		public IP2CommandExpectation SendBody(IP2OutgoingMessage cmd)
		{
			return new CommandStep(_sender, cmd);
		}

		public IP2SessionMessageExpectation SendBody(IP2SessionMessage message)
		{
			// Ids count up per instance from 0: the first message gets 0 and the next gets 1. In
			// an unchecked context the counter wraps to 0 after uint.MaxValue.
			var id = _uid++;
			message.InjectMessageId(id);
			return new SessionMessageStep(_sender, message);
		}

		private sealed class SessionMessageStep : IP2SessionMessageExpectation
		{
			private readonly IP2SessionMessage _message;
			private readonly P2Sender _sender;

			public SessionMessageStep(P2Sender sender, IP2SessionMessage message)
			{
				_sender = sender;
				_message = message;
			}

			public IP2TimedExpectation OnAcknowledged(Action onAcknowledged)
			{
				// onAcknowledged runs only for an acknowledgement whose id matches this message's
				// id.
				return new ExpectStep<P2CommandAcknowledged>(_sender, _message, ack => onAcknowledged.Invoke(), IsAcknowledgementOfMessage);
			}

			public IP2PendingSend WithTimeout(float timeout, Action onTimeout)
			{
				// Waits for the same matching acknowledgement but does nothing when it arrives.
				return new ExpectOperation<P2CommandAcknowledged>(_sender, _message, Ignore, timeout, onTimeout, IsAcknowledgementOfMessage);
			}

			private bool IsAcknowledgementOfMessage(P2CommandAcknowledged ack)
			{
				return ack.MessageId == _message.MessageId;
			}

			private static void Ignore(P2CommandAcknowledged ack)
			{
			}
		}

		private sealed class CommandStep : IP2CommandExpectation
		{
			private readonly IP2OutgoingMessage _command;
			private readonly P2Sender _sender;

			public CommandStep(P2Sender sender, IP2OutgoingMessage command)
			{
				_sender = sender;
				_command = command;
			}

			public IP2TimedExpectation Expect<TMessage>(Action<TMessage> action) where TMessage : IP2IncomingMessage
			{
				// No validation is passed, so ExpectOperation falls back to accepting every
				// message of type TMessage.
				return new ExpectStep<TMessage>(_sender, _command, action, null);
			}
		}

		private sealed class ExpectStep<TMessage> : IP2TimedExpectation where TMessage : IP2IncomingMessage
		{
			private readonly IP2OutgoingMessage _command;
			private readonly Action<TMessage> _onMessageReceived;
			private readonly Func<TMessage, bool> _validationMethod;
			private readonly P2Sender _sender;

			public ExpectStep(P2Sender sender, IP2OutgoingMessage command, Action<TMessage> onMessageReceived, Func<TMessage, bool> onMessageValidation = null)
			{
				_sender = sender;
				_command = command;
				_onMessageReceived = onMessageReceived;
				_validationMethod = onMessageValidation;
			}

			public IP2PendingSend WithTimeout(float timeout, Action onTimeout)
			{
				return new ExpectOperation<TMessage>(_sender, _command, _onMessageReceived, timeout, onTimeout, _validationMethod);
			}
		}

		private sealed class ExpectOperation<TMessage> : IP2PendingSend where TMessage : IP2IncomingMessage
		{
			private readonly IP2OutgoingMessage _command;
			private readonly DisposableBag _disposer;
			private readonly Action<TMessage> _onMessageReceived;
			private readonly P2Sender _sender;
			private readonly float _timeoutInSeconds;
			private readonly Action _onTimeout;
			private readonly Func<TMessage, bool> _validationMethod;
			private CountdownTimer _timer;
			private CountdownTimer _resendTimer;

			public ExpectOperation(P2Sender sender, IP2OutgoingMessage command, Action<TMessage> onMessageReceived, float timeout, Action onTimeout, Func<TMessage, bool> onMessageValidation = null)
			{
				_validationMethod = onMessageValidation ?? new Func<TMessage, bool>(DefaultValidationMethod);
				_sender = sender;
				_command = command;
				_onMessageReceived = onMessageReceived;
				_timeoutInSeconds = timeout;
				_onTimeout = onTimeout;
				_disposer = new DisposableBag();
				sender.OnClientLeft(OnClientLost, _disposer);
				sender.OnClientTimeout(OnClientLost, _disposer);
			}

			public void Send()
			{
				_timer = new CountdownTimer(_timeoutInSeconds, OnActiveTimeout);
				// Created here but started only when the command is acknowledged. When it expires,
				// it calls TryResend.
				_resendTimer = new CountdownTimer(0.25f, OnResendTick);
				_command.Acknowledged += OnCommandAcknowledged;
				_command.Cancelled += OnCommandCancelled;
				_command.Failed += OnCommandFailed;
				_command.Expired += OnCommandExpired;
				_sender.OnMessageReceived<TMessage>(HandleMessageReceived, _disposer);
				_sender.Send(_command);
				_sender.Flush();
				_timer.Start();
			}

			private void OnCommandAcknowledged(IP2OutgoingMessage msg)
			{
				_resendTimer.Start();
			}

			private void OnCommandCancelled(IP2OutgoingMessage msg)
			{
				Dispose();
			}

			private void OnCommandFailed(IP2OutgoingMessage msg)
			{
				TryResend();
			}

			private void OnCommandExpired(IP2OutgoingMessage msg)
			{
				TryResend();
			}

			private void OnClientLost(P2Sender sender)
			{
				// Unhooked before Cancel so that, if Cancel raises Cancelled, OnCommandCancelled
				// does not run Dispose a second time.
				_command.Cancelled -= OnCommandCancelled;
				_command.Cancel();
				Dispose();
			}

			private void OnActiveTimeout()
			{
				_command.Cancel();
				_resendTimer.Stop();
				Dispose();
				Callbacks.InvokeSafe(_onTimeout);
			}

			private void HandleMessageReceived(TMessage msg)
			{
				// Messages that fail validation are skipped and the wait goes on. For session
				// messages this means acknowledgements carrying another id.
				if (!_validationMethod.Invoke(msg))
					return;

				_resendTimer.Stop();
				Dispose();
				// The caller's callback is handed to MainThread.Run after the operation is
				// disposed.
				MainThread.Run(() => _onMessageReceived.Invoke(msg));
			}

			private void OnResendTick()
			{
				TryResend();
			}

			private void TryResend()
			{
				// Resends are held back for the first 0.25 s of the main timer. A failure at 0.1 s
				// is dropped, while one at 0.3 s sends and flushes the command again.
				if (_timer.SinceStart > 0.25f)
				{
					_sender.Send(_command);
					_sender.Flush();
				}
			}

			private void Dispose()
			{
				_disposer.Dispose();
				_command.Acknowledged -= OnCommandAcknowledged;
				_command.Cancelled -= OnCommandCancelled;
				_command.Failed -= OnCommandFailed;
				_command.Expired -= OnCommandExpired;
				Disposables.SafeDispose(_timer);
				Disposables.SafeDispose(_resendTimer);
			}

			private static bool DefaultValidationMethod(TMessage msg)
			{
				return true;
			}
		}
	}
}
