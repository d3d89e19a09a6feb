/*
 * Runs the multiplayer match presentation, using popups from OD.DB<OZ>().Multiplayer. Most steps
 * are MC chains in which GB adds a step, HB adds a wait and FB(null) starts the chain with no
 * completion. RV holds the confirm popup until BK releases it. Each call to TV replaces the fade,
 * and countdown serves IK, ZK and AL. The player view (SV) and the opponent view (PV) are placed
 * at layout positions, either tweened (EK) or set directly (FK).
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public sealed class QOE : PN
	{
		private readonly HY gameView;

		private readonly PZ popups;

		private readonly CEF texts;

		private readonly ROE layout;

		private ZZC countdown;

		private EMD.DMD fade;

		private NZB record;

		private VMD opponentView;

		private OCE chatView;

		private UY confirmPopup;

		private QD playerView;

		public QOE(TC owner, HY view, ROE positions, CEF textSource)
			: base(owner)
		{
			gameView = view;
			layout = positions;
			texts = textSource;
			popups = OD.DB<OZ>().Multiplayer;
		}

		/// <summary>
		/// This forwards subscriptions directly to countdown.HB, so countdown must be non-null when
		/// a handler is added or removed.
		/// </summary>
		public event Action<int> IK
		{
			add
			{
				countdown.HB += value;
			}
			remove
			{
				countdown.HB -= value;
			}
		}

		public NZB MN
		{
			get { return record; }
			private set { record = value; }
		}

		public VMD PV
		{
			get { return opponentView; }
			private set { opponentView = value; }
		}

		public OCE QV
		{
			get { return chatView; }
			private set { chatView = value; }
		}

		public UY RV
		{
			get { return confirmPopup; }
			private set { confirmPopup = value; }
		}

		public QD SV
		{
			get { return playerView; }
			private set { playerView = value; }
		}

		public HZ PK(AAB match, string message, YW winner, YW loser, Action onRematch, Action onMenu, Action onShare)
		{
			ZY splash = popups.CreateForfeitSplash(message);
			// If the winner's MB.RB is not JAB.Remote, the results come from GPE.HB; otherwise
			// they come from EPE.HB. Both are given texts.MatchResults.
			CY results = (winner.MB.RB != JAB.Remote) ? (CY)GPE.HB(texts.MatchResults) : (CY)EPE.HB(texts.MatchResults);
			return ShowMatchResults(match, winner, loser, results, onRematch, onMenu, onShare, splash);
		}

		public void QK(Action onConfirm, Action onCancel)
		{
			HideCurrentOverlay();
			// The popup is kept in RV so that BK can release it through UJ.AB if the connection
			// popup replaces it.
			RV = UJ.BB(popups.CreateForfeitConfirm(onConfirm, onCancel, true), this);
			((DW)RV).TI = 80f;
			((DW)RV).WI();
		}

		public void BK(Action onReconnect)
		{
			HideCurrentOverlay();
			SendSplashSignal();
			UJ.AB(RV);
			YY popup = popups.CreateLostConnection(true, onReconnect);
			// After popup.VI completes, a default fade starts and then the popup runs UI.
			MC.EB(popup.VI).GB(() =>
			{
				TV(0.9f, 0f);
				popup.UI(null);
			}).FB((Action)null);
			UJ.BB(popup, this);
		}

		public void EK(DZ popup, Action onDone)
		{
			// The popup disposes itself when BJ completes. Both views then tween over 3 to
			// layout.FB and layout.DB, and only the opponent's tween invokes onDone.
			popup.BJ(((IDisposable)popup).Dispose);
			ZJ.JB(SV, null, iTween.EaseType.easeInOutQuad, null, null, layout.FB, 3f, null, null, null, null, iTween.LoopType.none, null, null);
			ZJ.JB(PV, null, iTween.EaseType.easeInOutQuad, null, null, layout.DB, 3f, null, null, null, null, iTween.LoopType.none, onDone, null);
			((JM)PV).CN = layout.EB;
		}

		public void TV(float a = 0.9f, float b = 0f)
		{
			// Each call builds EMD.BB(0, 0.4, a, b) and registers it through UJ.BB, replacing the
			// previous fade.
			fade = EMD.BB(0f, 0.4f, a, b);
			UJ.BB(fade, this);
		}

		public void FK(Action onDone)
		{
			SND.LB();
			// After the dim, the views are placed at the same layout positions that EK tweens to,
			// but without animation, before onDone runs.
			MC.EB(DimForTransition).GB(next =>
			{
				BO(new TKB());
				SV.VL = layout.FB;
				((SD)PV).VL = layout.DB;
				((JM)PV).CN = layout.EB;
				onDone();
			}).FB((Action)null);
		}

		public void VK()
		{
			if (QV != null)
			{
				QV.FB();
			}
		}

		public void GK(MDD data, bool reset, Action onDone)
		{
			// MN is derived from the data before the optional YED.VC reset runs.
			MN = YED.BC(data);
			if (reset)
			{
				YED.VC();
			}
			SND.LB();
			UJ.BB(new LDB(data.UC), this);
			((SD)PV).VL = data.LC;
			((SD)PV).XL = LK.KB(data.MC);
			SV.VL = data.AD;
			NJ.AB(0.1f).BB(onDone);
		}

		public YB HK(DZ popup, Action onDone)
		{
			BO(new TKB());
			XB sequence = MC.EB(popup.VI);
			// The order is popup.VI, a dim, a 0.3 wait, popup.UI, a 4 hold, then onDone. The
			// started chain is returned.
			return sequence.GB(DimForPopup).HB(0.3f).GB(popup.UI)
				.HB(4f)
				.GB(onDone)
				.FB((Action)null);
		}

		public void VV()
		{
			QV.EB();
		}

		public void ZK(Action onFinished)
		{
			countdown.JB();
			countdown.IB(onFinished);
		}

		public void AL()
		{
			if (countdown != null)
			{
				countdown.JB();
			}
		}

		private void SendSplashSignal()
		{
			BO(new SAE());
		}

		private void HideCurrentOverlay()
		{
			BD.YC.HB();
		}

		private HZ ShowMatchResults(AAB match, YW winner, YW loser, CY results, Action onRematch, Action onMenu, Action onShare, ZY splash)
		{
			HZ resultsPopup = popups.CreateMatchResults(match, winner, loser, results, onRematch, onMenu, onShare);
			splash.VI(null);
			// The timeline is: splash.VI at once; after 0.1, the splash signal and splash.UI,
			// which advances through next; a 0.5 gap; results VI; another 0.5; splash BJ; 0.1; the
			// fade with results UI; and finally splash disposal. The results popup is returned
			// before any of this runs.
			MC.CB(0.1f).GB(next =>
			{
				SendSplashSignal();
				splash.UI(next);
			}).HB(0.5f).GB(resultsPopup.VI)
				.HB(0.5f)
				.GB(splash.BJ)
				.HB(0.1f)
				.GB(() =>
				{
					TV(0.9f, 0f);
					resultsPopup.UI(null);
				})
				.GB(((IDisposable)splash).Dispose)
				.FB((Action)null);
			return resultsPopup;
		}

		private void DelayedFinish()
		{
			HideCurrentOverlay();
			// After hiding the overlay, the TBE signal is sent 1.1 later through UKD.AB, tied to
			// ZMC.CurrentPlayer.
			UKD.AB(ZMC.CurrentPlayer, SendFinishSignal, 1.1f);
		}

		private static void DimForTransition()
		{
			GMD.JB(0.5f);
		}

		private static void DimForPopup()
		{
			GMD.JB(0.5f);
		}

		private void SendFinishSignal()
		{
			BO(new TBE());
		}
	}
}
