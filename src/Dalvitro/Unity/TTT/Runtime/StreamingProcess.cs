/*
 * Lazily created singleton that plays one stream at a time and checks the link every half second.
 * Play builds a stream from StreamFactory, subscribes StreamEnded and stores Start or
 * StartAlternate as the follow-up, so an ended stream starts itself again. Pause and Resume only
 * set _candidate. CheckLink reads it, together with link loss, to stop or replay the stream. Here
 * _disposed marks that halt, not disposal.
 */
using System;
using Lanrimex.Crosshell.BridgedHardware.Data;
using Lanrimex.Crosshell.BridgedHardware.Services;
using global::Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class StreamingProcess : IDisposable
	{
		private static StreamingProcess _instance;

		private readonly ILinkHealth _link;
		private bool _candidate;
		private bool _disposed;
		private bool _paused;
		private bool _started;
		private IStream _stream;
		private readonly YieldRealtime _yield;
		private Action _onStream;

		private StreamingProcess()
		{
			_link = Act.Get<ILinkHealth>();
			_stream = new NoStream();
			_yield = new YieldRealtime();
			_candidate = true;
		}

		public static StreamingProcess Instance => _instance ?? (_instance = new StreamingProcess());

		public static void End()
		{
			UShare.Dispose(_instance);
			_instance = null;
		}

		public void Pause()
		{
			_candidate = false;
		}

		public void Dispose()
		{
			UShare.Dispose(_yield);

			if (_stream == null)
			{
				return;
			}

			_stream.HandUp -= StreamEnded;
			_stream.Stop();
			UShare.Dispose(_stream);
			_stream = null;
		}

		public void Resume()
		{
			_candidate = true;
		}

		/// <summary>
		/// While the stream is halted, the flags are reset instead of suspending. Otherwise
		/// clearing _onStream keeps the stream from restarting when it ends, and _paused blocks
		/// Play until StreamEnded clears it.
		/// </summary>
		public void Suspend(float duration)
		{
			if (!_started || _paused)
			{
				return;
			}

			if (_disposed || _stream == null)
			{
				_started = false;
				_paused = false;

				return;
			}

			_onStream = null;
			_stream.Suspend(duration, true);
			_paused = true;
		}

		public void Start()
		{
			Play(StreamFactory.Instance.CreatePrimary, Start);
		}

		public void StartAlternate()
		{
			Play(StreamFactory.Instance.CreateAlternate, StartAlternate);
		}

		/// <summary>
		/// Swaps in a NoStream so later Stop and Play calls still have an object. _onStream is
		/// cleared before it is invoked, because the call may re-enter Play and store a new one.
		/// </summary>
		private void StreamEnded(IStream sender)
		{
			sender.HandUp -= StreamEnded;
			UShare.Dispose(sender);
			_stream = new NoStream();
			_started = false;
			_paused = false;
			Action action = _onStream;
			_onStream = null;
			InvokeHandler.Safe(action);
		}

		private void Play(Func<IStream> createStream, Action onStream)
		{
			if (_started)
			{
				return;
			}

			if (_paused)
			{
				return;
			}

			_onStream = onStream;
			_stream = createStream();
			_stream.Play(0f);
			_stream.HandUp += StreamEnded;
			_started = true;
			CheckLink();
		}

		private void CheckLink()
		{
			var lost = _link.IsLost();
			// Pausing or losing the link stops the stream. When both recover, the stream is
			// replayed only if it was started. The check reschedules itself through _yield every
			// 0.5s.
			var halt = !_candidate || lost;
			if (halt)
			{
				_disposed = true;
				_stream.Stop();
			}
			else if (_disposed)
			{
				_disposed = false;
				if (_started)
				{
					_stream.Play(0f);
					_started = true;
				}
			}

			_yield.Delay(0.5f, CheckLink);
		}
	}
}
