/*
 * Shows a scene for a fixed array of event ids. LE runs view.OB, then the SNC reward flow for the
 * same array, then passes OnClose to backKey.DB. OnClose and Dispose hand OnClose to backKey.CB
 * and backKey.BB respectively. NG records the events together with the snippet's OC result.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class NNC : IDisposable, ECB
	{
		private readonly KV backKey;
		private readonly Action onSceneDismissed;
		private readonly int[] events;
		private readonly OPC view;
		private readonly AOC snippet;

		public NNC (AOC _snippet, int[] _events, Action _onSceneDismissed)
		{
			snippet = _snippet;
			events = _events;
			onSceneDismissed = _onSceneDismissed;
			_snippet.WC (_events);
			view = new OPC (_snippet, OnClose);
			backKey = OD.DB<KV> ();
		}

		public void LE (Action onCompleted)
		{
			BD.YC.HB ();
			LHB.EB (this);
			MC.EB (view.OB)
				.GB (ShowRewards)
				.GB (() => {
					backKey.DB (OnClose);
					view.QB ();
					BD.YC.IB ();
					onCompleted.Invoke ();
				})
				.FB ((Action)null);
		}

		public void Dispose ()
		{
			backKey.BB (OnClose);
			UJ.AB (view);
		}

		public void ME (Action onCompleted)
		{
			MC.EB (view.PB)
				.HB (0.1f)
				.GB (onCompleted)
				.FB ((Action)null);
		}

		public AVD NG ()
		{
			AVD a = new AVD ();
			a.CB = events;
			a.BB = snippet.OC ();
			return a;
		}

		private void ShowRewards (Action onCompleted)
		{
			// SNC.DB completes at once when events is empty.
			SNC.DB (events, onCompleted);
		}

		private void OnClose ()
		{
			BD.YC.HB ();
			backKey.CB (OnClose);
			onSceneDismissed.Invoke ();
		}
	}
}
