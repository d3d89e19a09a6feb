/*
 * Runs a popup for an array of group ids. The static DB completes at once on an empty array;
 * otherwise it builds an instance and chains its FB and EB steps. EB passes OnClose to backKey.DB.
 * OnClose hands it to backKey.CB, runs view.QB and then OnFinished, which releases the view before
 * calling onCompleted.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class SNC
	{
		private readonly KV backKey;
		private readonly Action onCompleted;
		private readonly ERC view;

		public SNC (int[] _groupIdArray, Action _onCompleted)
		{
			onCompleted = _onCompleted;
			ARC list = new ARC (_groupIdArray);
			view = new ERC (list, OnClose, OnSecondaryButtonTapped);
			backKey = OD.DB<KV> ();
		}

		public static void DB (int[] _groupIdArray, Action onCompleted)
		{
			// Without this check, an empty array would still build and show a view.
			if (_groupIdArray.Length == 0) {
				onCompleted.Invoke ();
				return;
			}

			SNC obj = new SNC (_groupIdArray, onCompleted);
			MC.EB (obj.FB)
				.GB (obj.EB)
				.FB ((Action)null);
		}

		public void EB (Action onCompleted)
		{
			BD.YC.HB ();
			backKey.DB (OnClose);
			MC.EB (view.PB)
				.GB (BD.YC.IB)
				.GB (onCompleted)
				.FB ((Action)null);
		}

		public void FB (Action onCompleted)
		{
			MC.EB (view.RB)
				.HB (0.1f)
				.GB (onCompleted)
				.FB ((Action)null);
		}

		private void OnClose ()
		{
			BD.YC.HB ();
			backKey.CB (OnClose);
			MC.EB (view.QB)
				.GB (OnFinished)
				.FB ((Action)null);
		}

		private void OnSecondaryButtonTapped ()
		{
			BD.YC.HB ();
			SU.BB.WB (BD.YC.IB);
		}

		/// <summary>
		/// The view is released before onCompleted runs, so the caller's next step starts after
		/// this popup is gone.
		/// </summary>
		private void OnFinished ()
		{
			UJ.AB (view);
			onCompleted.Invoke ();
		}
	}
}
