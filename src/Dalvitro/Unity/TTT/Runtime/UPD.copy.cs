/*
 * Creates a VND on a WND host in RB and relays its PB and QB string events out as OB and NB. RB
 * must run before PB, QB, TB or SB's delayed callback, because they all use view. Both events
 * start with empty delegates, so raising them needs no null check.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class UPD : QB, IDisposable
	{
		VND view;

		readonly WND viewHost;

		public event System.Action<string> NB = delegate { };
		public event System.Action<string> OB = delegate { };

		public UPD()
		{
			viewHost = new WND();
		}

		public void Dispose()
		{
			UJ.AB(view);
			UJ.AB(viewHost);
		}

		public void PB()
		{
			view.SB(new System.Action(BD.YC.IB));
		}

		public void QB()
		{
			view.SB(new System.Action(Dispose));
		}
		
		public void RB(string applicationName, string deviceId, int screenWidth, int screenHeight, bool fullscreen)
		{
			view = new VND(viewHost, applicationName, screenWidth, screenHeight, deviceId, fullscreen);
			view.PB += new System.Action<string>(RelayToOB);
			view.QB += new System.Action<string>(RelayToNB);
			view.UB();
		}

		public void TB(string url)
		{
			view.RB = url;
		}

		public void SB(float delay = 0f)
		{
			NJ.AB(delay).BB(new System.Action(OnDelayElapsed));
		}

		void RelayToOB(string s)
		{
			OB(s);
		}

		void RelayToNB(string s)
		{
			NB(s);
		}
		
		void OnDelayElapsed()
		{
			view.TB(new System.Action(BD.YC.IB));
		}
	}
}
