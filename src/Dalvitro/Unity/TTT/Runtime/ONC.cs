/*
 * Shows one of five variants of a result view for a FOC team. RM, SM, TM and UM each play one
 * effect after view.IC, VM runs view.PC instead, and each method records its number (1 to 5) in
 * shownKind for DN to return. BJ and WM clear shownKind and close the view through KC or JC
 * respectively. YM through CN each apply one view update for setTeam and complete after a 0.1f
 * wait. The pager writes its selected value into ((NHB)JPB.QB).SB, and OnRefreshPager feeds that
 * value back to it.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class ONC : IZ, IDisposable
	{
		private readonly KV backKey;
		private readonly NJC pager;
		private readonly Action onGoToBinderClicked;
		private readonly Action<IZ> onFinalSceneDismissed;
		private readonly FOC setTeam;
		private readonly Action onCompleted;
		private readonly AQC view;
		/// <summary>
		/// Null whenever no variant is shown. It is set before the view step starts, so DN reports
		/// the variant while the view is still animating.
		/// </summary>
		private int? shownKind;

		public ONC (FOC _setTeam, Action _onCompleted, Action _onGoToBinderClicked, Action<IZ> _onFinalSceneDismissed)
		{
			setTeam = _setTeam;
			onCompleted = _onCompleted;
			onGoToBinderClicked = _onGoToBinderClicked;
			onFinalSceneDismissed = _onFinalSceneDismissed;
			view = new AQC (OnGoToBinderButtonTapped, OnAuxiliaryButtonTapped, OnHomeButtonTapped, OnRefreshPager);
			// The pager reads view.LC and view.MC, and its setter writes the chosen index to the
			// same field that OnRefreshPager reads.
			pager = new NJC (view.LC, view.MC, i => ((NHB)JPB.QB).SB = i);
			backKey = OD.DB<KV> ();
		}

		public void RM (Action onCompleted)
		{
			backKey.DB (OnHomeButtonTapped);
			shownKind = 1;
			MC.EB (view.IC)
				.GB (PlayFirstEffect)
				.GB (onCompleted)
				.FB ((Action)null);
		}

		public void SM (Action onCompleted)
		{
			backKey.DB (OnHomeButtonTapped);
			shownKind = 2;
			MC.EB (view.IC)
				.GB (PlaySecondEffect)
				.GB (onCompleted)
				.FB ((Action)null);
		}

		public void TM (Action onCompleted)
		{
			backKey.DB (OnHomeButtonTapped);
			shownKind = 3;
			MC.EB (view.IC)
				.GB (PlayThirdEffect)
				.GB (onCompleted)
				.FB ((Action)null);
		}

		public void UM (Action onCompleted)
		{
			backKey.DB (OnHomeButtonTapped);
			shownKind = 4;
			MC.EB (view.IC)
				.GB (PlayFourthEffect)
				.GB (onCompleted)
				.FB ((Action)null);
		}

		public void VM (Action onCompleted)
		{
			backKey.DB (OnHomeButtonTapped);
			shownKind = 5;
			MC.EB (view.IC)
				.GB (view.PC)
				.GB (onCompleted)
				.FB ((Action)null);
		}

		public void Dispose ()
		{
			backKey.BB (OnHomeButtonTapped);
			UJ.AB (pager);
			UJ.AB (view);
		}

		public void BJ (Action onCompleted)
		{
			backKey.CB (OnHomeButtonTapped);
			shownKind = null;
			view.KC (onCompleted);
		}

		public void WM (Action onCompleted)
		{
			backKey.CB (OnHomeButtonTapped);
			shownKind = null;
			view.JC (onCompleted);
		}

		public void YM (Action onCompleted)
		{
			view.WC (setTeam);
			NJ.AB (0.1f).BB (onCompleted);
		}

		public void ZM (Action onCompleted)
		{
			view.XC (setTeam);
			NJ.AB (0.1f).BB (onCompleted);
		}

		public void AN (Action onCompleted)
		{
			view.VC (setTeam);
			NJ.AB (0.1f).BB (onCompleted);
		}

		public void BN (Action onCompleted)
		{
			view.YC (setTeam);
			NJ.AB (0.1f).BB (onCompleted);
		}

		public void CN (Action onCompleted)
		{
			view.UC (setTeam);
			NJ.AB (0.1f).BB (onCompleted);
		}

		public int? DN ()
		{
			return shownKind;
		}

		private void OnRefreshPager ()
		{
			pager.EB (((NHB)JPB.QB).SB, null);
		}

		private void OnGoToBinderButtonTapped ()
		{
			BD.YC.HB ();
			onGoToBinderClicked.Invoke ();
		}

		/// <summary>
		/// Passes this instance so the callback receives the scene that raised it.
		/// </summary>
		private void OnAuxiliaryButtonTapped ()
		{
			BD.YC.HB ();
			SLD.GB ();
			onFinalSceneDismissed.Invoke (this);
		}

		/// <summary>
		/// Bound to backKey by every show method, so the back key and the home button both reach
		/// onCompleted the same way.
		/// </summary>
		private void OnHomeButtonTapped ()
		{
			BD.YC.HB ();
			onCompleted.Invoke ();
		}

		private void PlayFirstEffect (Action onCompleted)
		{
			view.RC (setTeam.TB, onCompleted);
		}

		private void PlaySecondEffect (Action onCompleted)
		{
			view.SC (setTeam.TB, onCompleted);
		}

		private void PlayThirdEffect (Action onCompleted)
		{
			view.QC (setTeam.TB, onCompleted);
		}

		private void PlayFourthEffect (Action onCompleted)
		{
			view.TC (setTeam.TB, onCompleted);
		}
	}
}
