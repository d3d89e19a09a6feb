/*
 * Adapts an IPlayGamesService to INetworkInterface. Send and Disconnect forward straight to the
 * host, and Disconnected subscriptions are attached to the host's own event. Received data goes
 * through OnDataReceive so that the Enabled flag can filter it.
 */
using System;
using Lanrimex.Core.Networking;

namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// Relays multiplayer data from the host, forwarding received bytes to Received subscribers only
	/// while Enabled is true.
	/// </summary>
	public sealed class PlayGamesNetworkInterface : INetworkInterface, IDisposable
	{
		private readonly IPlayGamesService host;

		private Action<byte[]> dataReceived;

		private bool receiving;

		/// <summary>
		/// Created once and shared by all instances, this no-op seeds dataReceived so that
		/// OnDataReceive can invoke it without a null check.
		/// </summary>
		private static Action<byte[]> dummyDataReceived;

		public event Action Disconnected
		{
			add
			{
				host.Disconnected += value;
			}
			remove
			{
				host.Disconnected -= value;
			}
		}

		public event Action<byte[]> Received
		{
			add
			{
				dataReceived += value;
			}
			remove
			{
				dataReceived -= value;
			}
		}

		public bool Enabled
		{
			get
			{
				return receiving;
			}
			set
			{
				receiving = value;
			}
		}

		public PlayGamesNetworkInterface(IPlayGamesService metagameHost)
		{
			if (dummyDataReceived == null)
			{
				dummyDataReceived = OnDataReceiveDummy;
			}
			dataReceived = dummyDataReceived;
			host = metagameHost;
			Enabled = true;
			metagameHost.DataReceived += OnDataReceive;
		}

		public void Dispose()
		{
			// Unsubscribing first means data that arrives during or after the disconnect no longer
			// reaches this object.
			host.DataReceived -= OnDataReceive;
			Disconnect();
		}

		public void Disable()
		{
			Enabled = false;
		}

		public void Disconnect()
		{
			host.Disconnect();
		}

		public void Enable()
		{
			Enabled = true;
		}

		public void Send(byte[] data)
		{
			host.Send(data);
		}

		private void OnDataReceive(byte[] data)
		{
			// While paused through Disable, incoming data is dropped, not queued.
			if (Enabled)
			{
				dataReceived(data);
			}
		}

		private static void OnDataReceiveDummy(byte[] data)
		{
		}
	}
}
