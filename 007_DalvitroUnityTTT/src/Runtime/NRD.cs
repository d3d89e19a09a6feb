using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// Relays multiplayer data from the host, forwarding received bytes to KB subscribers only
	/// while PB is true.
	/// </summary>
	public sealed class NRD : AKF, IDisposable
	{
		private readonly YQD host;

		private Action<byte[]> dataReceived;

		private bool receiving;

		private static Action<byte[]> dummyDataReceived;

		public event Action JB
		{
			add
			{
				host.VD += value;
			}
			remove
			{
				host.VD -= value;
			}
		}

		public event Action<byte[]> KB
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

		public bool PB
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

		public NRD(YQD metagameHost)
		{
			if (dummyDataReceived == null)
			{
				dummyDataReceived = OnDataReceiveDummy;
			}
			// Starts with a no-op handler so OnDataReceive can invoke without a null check, even
			// after every subscriber is removed.
			dataReceived = dummyDataReceived;
			host = metagameHost;
			PB = true;
			// Receiving is on from construction; Dispose must run to detach this handler from the
			// host.
			metagameHost.CE += OnDataReceive;
		}

		public void Dispose()
		{
			host.CE -= OnDataReceive;
			MB();
		}

		public void LB()
		{
			PB = false;
		}

		public void MB()
		{
			host.GE();
		}

		public void NB()
		{
			PB = true;
		}

		public void OB(byte[] data)
		{
			host.QE(data);
		}

		private void OnDataReceive(byte[] data)
		{
			// While paused through LB, incoming data is dropped, not queued.
			if (PB)
			{
				dataReceived(data);
			}
		}

		private static void OnDataReceiveDummy(byte[] data)
		{
		}
	}
}
