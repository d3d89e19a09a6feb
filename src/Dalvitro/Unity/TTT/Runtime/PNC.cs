/*
 * Same structure as ONC but with four variants: NN, TM, UM and VM set shownKind to 1 to 4. TM here
 * is the second variant, not the third as in ONC. PlayFirstEffect uses view.AD, and the second and
 * third variants use QC and TC. ON and BJ are identical. WM closes through view.JC, cached in
 * closeAnimation at construction. The pager and OnRefreshPager share ((NHB)JPB.QB).SB as in ONC.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class PNC : IZ, IDisposable
	{
		private readonly KV backKey;
		private readonly NJC pager;
		/// <summary>
		/// Bound to view.JC once, so WM always runs the view's JC step.
		/// </summary>
		private readonly Action<Action> closeAnimation;
		private readonly Action onGoToBinderClicked;
		private readonly Action<IZ> onFinalSceneDismissed;
		private readonly HOC setTeam;
		private readonly Action onCompleted;
		private readonly DQC view;
		private int? shownKind;

		public PNC (HOC _setTeam, Action _onCompleted, Action _onGoToBinderClicked, Action<IZ> _onFinalSceneDismissed)
		{
			setTeam = _setTeam;
			onCompleted = _onCompleted;
			onGoToBinderClicked = _onGoToBinderClicked;
			onFinalSceneDismissed = _onFinalSceneDismissed;
			view = new DQC (OnGoToBinderButtonTapped, OnAuxiliaryButtonTapped, OnHomeButtonTapped, OnRefreshPager);
			// The setter lambda writes the chosen page to the value that OnRefreshPager passes
			// back to pager.EB.
			pager = new NJC (view.LC, view.MC, i => ((NHB)JPB.QB).SB = i);
			closeAnimation = view.JC;
			backKey = OD.DB<KV> ();
		}

		public void NN (Action onCompleted)
		{
			backKey.DB (OnHomeButtonTapped);
			shownKind = 1;
			MC.EB (view.IC)
				.GB (PlayFirstEffect)
				.GB (onCompleted)
				.FB ((Action)null);
		}

		public void TM (Action onCompleted)
		{
			backKey.DB (OnHomeButtonTapped);
			shownKind = 2;
			MC.EB (view.IC)
				.GB (PlaySecondEffect)
				.GB (onCompleted)
				.FB ((Action)null);
		}

		public void UM (Action onCompleted)
		{
			backKey.DB (OnHomeButtonTapped);
			shownKind = 3;
			MC.EB (view.IC)
				.GB (PlayThirdEffect)
				.GB (onCompleted)
				.FB ((Action)null);
		}

		public void VM (Action onCompleted)
		{
			backKey.DB (OnHomeButtonTapped);
			shownKind = 4;
			MC.EB (view.IC)
				.GB (view.PC)
				.GB (onCompleted)
				.FB ((Action)null);
		}

		/// <summary>
		/// Same steps as BJ: both clear shownKind and close through view.KC.
		/// </summary>
		public void ON (Action onCompleted)
		{
			backKey.CB (OnHomeButtonTapped);
			shownKind = null;
			view.KC (onCompleted);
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
			closeAnimation (onCompleted);
		}

		public void PN (Action onCompleted)
		{
			view.BD (setTeam);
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

		private void OnAuxiliaryButtonTapped ()
		{
			BD.YC.HB ();
			SLD.GB ();
			// Passes this instance so the callback receives the scene that raised it.
			onFinalSceneDismissed.Invoke (this);
		}

		/// <summary>
		/// Bound to backKey by every show method, so the back key and the home button reach
		/// onCompleted identically.
		/// </summary>
		private void OnHomeButtonTapped ()
		{
			BD.YC.HB ();
			onCompleted.Invoke ();
		}

		private void PlayFirstEffect (Action onCompleted)
		{
			view.AD (setTeam.TB, onCompleted);
		}

		private void PlaySecondEffect (Action onCompleted)
		{
			view.QC (setTeam.TB, onCompleted);
		}

		private void PlayThirdEffect (Action onCompleted)
		{
			view.TC (setTeam.TB, onCompleted);
		}
	}
}
