/*
 * Shows one of four item screens. Each is built by a static factory (TN, UN, VN, WN) that first
 * fills pendingData from a PMC factory and then calls the private constructor. TN and VN forward a
 * final-scene callback and supply a no-op go-to-binder callback; UN and WN do the reverse. The
 * shown flag decides whether DN returns the item type or null. AO copies two stamp values into
 * data and refreshes the view.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class QNC : IZ, IDisposable
	{
		private readonly KV backKey;
		private readonly NJC pager;
		/// <summary>
		/// This is static and only carries the data from a factory to the constructor.
		/// Each instance keeps its own reference, which AO writes into.
		/// </summary>
		private static PMC pendingData;
		private readonly PMC data;
		private readonly Action<IZ> onFinalSceneDismissed;
		private readonly Action onGoToBinderClicked;
		private readonly Action onCompleted;
		private readonly RNC itemType;
		private readonly NMC view;
		private bool shown;

		/// <summary>
		/// Must run right after a factory has set pendingData. A direct call would pick up whatever
		/// the last factory left there.
		/// </summary>
		private QNC (RNC _itemType, Action _onCompleted, Action<IZ> _onFinalSceneDismissed, Action _onGoToBinderClicked)
		{
			itemType = _itemType;
			onCompleted = _onCompleted;
			onFinalSceneDismissed = _onFinalSceneDismissed;
			onGoToBinderClicked = _onGoToBinderClicked;
			data = pendingData;
			view = new NMC (data, OnHomeButtonTapped, OnAuxiliaryButtonTapped, OnGoToBinderButtonTapped, OnRefreshPager);
			pager = new NJC (view.FC, view.IC, i => ((NHB)JPB.QB).SB = i);
			backKey = OD.DB<KV> ();
		}

		public static QNC TN (Action onCompleted, Action<IZ> onFinalSceneDismissed, BDB _setTeamId, string _divisionId, int _groupId)
		{
			pendingData = PMC.NB (_setTeamId, _divisionId, _groupId);
			// The RNC value passed here is what DN later returns while the screen is shown.
			return new QNC (RNC.IC, onCompleted, onFinalSceneDismissed, () => { });
		}

		public static QNC UN (Action onCompleted, Action onGoToBinderClicked, BDB _setTeamId, string _divisionId)
		{
			pendingData = PMC.OB (_setTeamId);
			// The discard lambda makes onFinalSceneDismissed a no-op for this kind.
			return new QNC (RNC.DC, onCompleted, _ => { }, onGoToBinderClicked);
		}

		public static QNC VN (Action onCompleted, Action<IZ> onFinalSceneDismissed, BDB _setTeamId, string _divisionId, int _groupId)
		{
			pendingData = PMC.PB (_setTeamId, _divisionId, _groupId);
			return new QNC (RNC.FC, onCompleted, onFinalSceneDismissed, () => { });
		}

		public static QNC WN (Action onCompleted, Action onGoToBinderClicked, BDB _setTeamId, string _divisionId)
		{
			pendingData = PMC.QB (_setTeamId, _divisionId);
			return new QNC (RNC.GC, onCompleted, _ => { }, onGoToBinderClicked);
		}

		/// <summary>
		/// Identical to YN. view.CC is started before OnHomeButtonTapped is passed to the back key.
		/// </summary>
		public void XN (Action onCompleted)
		{
			shown = true;
			view.CC (onCompleted);
			backKey.DB (OnHomeButtonTapped);
		}

		public void YN (Action onCompleted)
		{
			shown = true;
			view.CC (onCompleted);
			backKey.DB (OnHomeButtonTapped);
		}

		public void Dispose ()
		{
			backKey.BB (OnHomeButtonTapped);
			UJ.AB (pager);
			UJ.AB (view);
		}

		/// <summary>
		/// Delegates to ZN, which clears shown again, so BJ and ZN end the same way.
		/// </summary>
		public void BJ (Action onCompleted)
		{
			shown = false;
			ZN (onCompleted);
		}

		public void WM (Action onCompleted)
		{
			backKey.CB (OnHomeButtonTapped);
			shown = false;
			view.DC (onCompleted);
		}

		public void ZN (Action onCompleted)
		{
			backKey.CB (OnHomeButtonTapped);
			shown = false;
			view.EC (onCompleted);
		}

		public void AO (KZC _stamps, Action onCompleted)
		{
			// Writes into the PMC instance that the view was constructed with, then calls view.GC
			// so the view can pick up the new values.
			data.XB = _stamps.CB.UB;
			data.YB = _stamps.DB.UB;
			view.GC ();
			NJ.AB (0.1f).BB (onCompleted);
		}

		public void BO (Action onCompleted)
		{
			view.HC ();
			NJ.AB (0.1f).BB (onCompleted);
		}

		/// <summary>
		/// For example, a TN-built screen returns (int)RNC.IC after XN and null after BJ, WM or ZN.
		/// </summary>
		public int? DN ()
		{
			if (!shown)
				return null;
			return (int)itemType;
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
			onFinalSceneDismissed.Invoke (this);
		}

		private void OnHomeButtonTapped ()
		{
			BD.YC.HB ();
			onCompleted.Invoke ();
		}
	}
}
