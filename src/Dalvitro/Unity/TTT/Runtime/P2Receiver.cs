/*
 * Builds receive operations in fluent steps. Receive or ReceiveAcknowledged picks the message type
 * and the reply to send. ExpectResponse adds a timeout. OnResponse, or Send on that step, creates
 * a ReceiveOperation and starts it. The step classes only carry arguments forward, and all state
 * lives in ReceiveOperation. That operation waits for one message of the type, builds a reply with
 * the reply factory, sends it, and waits for the reply to be acknowledged. Reply failures and
 * expiries resend it. Client loss or the countdown cancel it and unhook everything.
 */
using System;
using Dalvitro.Unity.TTT.Logic;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class P2Receiver
	{
		private readonly P2Sender _sender;

		public P2Receiver(P2Sender sender)
		{
			_sender = sender;
		}

		public IP2ReceiveExpectation<TMessage> Receive<TMessage>(Action<TMessage> action) where TMessage : IP2IncomingMessage
		{
			return new ReceiveStep<TMessage>(_sender, action);
		}

		public IP2ReplyExpectation<TMessage> ReceiveAcknowledged<TMessage>(Action<TMessage> action) where TMessage : IP2SessionMessage
		{
			// The reply is a P2CommandAcknowledged built for each received message, carrying that
			// message's id.
			return new ReplyStep<TMessage>(_sender, action, CreateAcknowledgement<TMessage>);
		}

		private static IP2OutgoingMessage CreateAcknowledgement<TMessage>(TMessage msg) where TMessage : IP2SessionMessage
		{
			return new P2CommandAcknowledged(msg.MessageId);
		}

		private sealed class ReceiveStep<TMessage> : IP2ReceiveExpectation<TMessage> where TMessage : IP2IncomingMessage
		{
			private readonly P2Sender _sender;
			private readonly Action<TMessage> _onMessageReceived;

			public ReceiveStep(P2Sender sender, Action<TMessage> onMessageReceived)
			{
				_sender = sender;
				_onMessageReceived = onMessageReceived;
			}

			public IP2ReplyExpectation<TMessage> SetCommand(IP2OutgoingMessage cmd)
			{
				// The same command object is sent as the reply whatever message arrives.
				return new ReplyStep<TMessage>(_sender, _onMessageReceived, msg => cmd);
			}

			public IP2TimedReceive<TMessage> ExpectResponse(float timeout, Action onTimeout)
			{
				// NoReply returns null, so the operation ends as soon as the message arrives and
				// sends nothing. The OnResponse action is then never called.
				return new TimeoutStep<TMessage>(_sender, _onMessageReceived, NoReply, timeout, onTimeout);
			}

			private static IP2OutgoingMessage NoReply(TMessage msg)
			{
				return null;
			}
		}

		private sealed class ReplyStep<TMessage> : IP2ReplyExpectation<TMessage> where TMessage : IP2IncomingMessage
		{
			private readonly Func<TMessage, IP2OutgoingMessage> _replyFactory;
			private readonly P2Sender _sender;
			private readonly Action<TMessage> _onMessageReceived;

			public ReplyStep(P2Sender sender, Action<TMessage> onMessageReceived, Func<TMessage, IP2OutgoingMessage> replyFactory)
			{
				_sender = sender;
				_onMessageReceived = onMessageReceived;
				_replyFactory = replyFactory;
			}

			public IP2TimedReceive<TMessage> ExpectResponse(float timeout, Action onTimeout)
			{
				return new TimeoutStep<TMessage>(_sender, _onMessageReceived, _replyFactory, timeout, onTimeout);
			}
		}

		private sealed class TimeoutStep<TMessage> : IP2TimedReceive<TMessage> where TMessage : IP2IncomingMessage
		{
			private readonly Func<TMessage, IP2OutgoingMessage> _replyFactory;
			private readonly P2Sender _sender;
			private readonly Action<TMessage> _onMessageReceived;
			private readonly float _timeout;
			private readonly Action _onTimeout;

			public TimeoutStep(P2Sender sender, Action<TMessage> onMessageReceived, Func<TMessage, IP2OutgoingMessage> replyFactory, float timeout, Action onTimeout)
			{
				_replyFactory = replyFactory;
				_sender = sender;
				_onMessageReceived = onMessageReceived;
				_timeout = timeout;
				_onTimeout = onTimeout;
			}

			public IP2PendingReceive OnResponse(Action<TMessage> action)
			{
				return new ReceiveOperation<TMessage>(_sender, _onMessageReceived, _replyFactory, _timeout, _onTimeout, action);
			}

			public void Send()
			{
				// Ignore is passed as the delivery action, so nothing extra runs when the reply is
				// acknowledged.
				OnResponse(Ignore).Send();
			}

			private static void Ignore(TMessage msg)
			{
			}
		}

		private sealed class ReceiveOperation<TMessage> : IP2PendingReceive where TMessage : IP2IncomingMessage
		{
			private readonly Action<TMessage> _onReplyDelivered;
			private readonly DisposableBag _disposer;
			private readonly Func<TMessage, IP2OutgoingMessage> _replyFactory;
			private readonly P2Sender _sender;
			private readonly Action<TMessage> _onMessageReceived;
			private readonly float _timeout;
			private readonly Action _onTimeout;
			private TMessage _received;
			private bool _listening;
			private CountdownTimer _timer;
			private IP2OutgoingMessage _reply;

			public ReceiveOperation(P2Sender sender, Action<TMessage> onMessageReceived, Func<TMessage, IP2OutgoingMessage> replyFactory, float timeout, Action onTimeout, Action<TMessage> onReplyDelivered)
			{
				_sender = sender;
				_onMessageReceived = onMessageReceived;
				_replyFactory = replyFactory;
				_timeout = timeout;
				_onTimeout = onTimeout;
				_onReplyDelivered = onReplyDelivered;
				_disposer = new DisposableBag();
				// These subscriptions are made at construction, before Send. They share one bag
				// with the message subscription, so a single Dispose releases all of them.
				sender.OnClientLeft(OnClientLost, _disposer);
				sender.OnClientTimeout(OnClientLost, _disposer);
			}

			public void Send()
			{
				// _timer stays null until Send runs. TryResend is only reached after a reply was
				// sent, which needs a message to arrive after Send.
				_timer = new CountdownTimer(_timeout, OnActiveTimeout);
				_listening = true;
				_sender.OnMessageReceived<TMessage>(HandleMessageReceived, _disposer);
				_timer.Start();
			}

			private void HandleMessageReceived(TMessage msg)
			{
				// Kept so that OnReplyAcknowledged can pass the received message to the delivery
				// action.
				_received = msg;
				// Listening stops at once, so a second message of the same type is not handled by
				// this operation.
				StopListening();
				_reply = _replyFactory.Invoke(msg);
				if (_reply == null)
				{
					Dispose();
				}
				else
				{
					_reply.Acknowledged += OnReplyAcknowledged;
					_reply.Failed += OnReplyFailed;
					_reply.Expired += OnReplyExpired;
					_sender.Send(_reply);
				}
				// Runs after the reply has been queued. It also runs when there is no reply, after
				// the operation has already been disposed.
				Callbacks.InvokeSafe(_onMessageReceived, msg);
			}

			private void OnClientLost(P2Sender sender)
			{
				if (_reply != null)
					_reply.Cancel();

				Dispose();
			}

			private void OnReplyAcknowledged(IP2OutgoingMessage msg)
			{
				Dispose();
				_onReplyDelivered.Invoke(_received);
			}

			private void OnReplyFailed(IP2OutgoingMessage msg)
			{
				TryResend();
			}

			private void OnReplyExpired(IP2OutgoingMessage msg)
			{
				TryResend();
			}

			/// <summary>
			/// The timer is not stopped when a message arrives, so this can fire while a reply
			/// still waits for acknowledgement. The reply is then cancelled and the timeout action
			/// runs.
			/// </summary>
			private void OnActiveTimeout()
			{
				if (_reply != null)
					_reply.Cancel();

				Dispose();
				Callbacks.InvokeSafe(_onTimeout);
			}

			private void TryResend()
			{
				// Resends only once more than 0.1 s has passed since the timer started. A failure
				// at 0.05 s is dropped, while one at 0.4 s sends the reply again.
				if (_timer.SinceStart > 0.1f)
					_sender.Send(_reply);
			}

			private void Dispose()
			{
				StopListening();
				_disposer.Dispose();
				if (_reply != null)
				{
					_reply.Acknowledged -= OnReplyAcknowledged;
					_reply.Failed -= OnReplyFailed;
					_reply.Expired -= OnReplyExpired;
				}
				Disposables.SafeDispose(_timer);
			}

			private void StopListening()
			{
				// The flag stops RemoveMessageReceived from running twice, since both
				// HandleMessageReceived and Dispose call StopListening.
				if (!_listening)
					return;

				_listening = false;
				_sender.RemoveMessageReceived<TMessage>(HandleMessageReceived);
			}
		}
	}
}
