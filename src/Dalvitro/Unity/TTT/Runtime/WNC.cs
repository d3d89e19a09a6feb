/*
 * Base for a scene whose subclass supplies the FRC in DB. The constructor binds OnSkipButtonTapped
 * to the back key and reads an FPB.EPB pack from JPB.UB.FC. LE shows DB, ME hides it, and TI ends
 * the scene. TI notifies onSceneDismissed, lets JF apply the subclass's settings to the pack, and
 * passes onGoToBinderClicked to DB.JB.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public abstract class WNC : IDisposable, ECB
	{
		private readonly KV backKey;
		private readonly Action onSceneDismissed;
		private readonly Action onGoToBinderClicked;
		private readonly FPB.EPB audioPack;
		protected FRC DB;

		/// <summary>
		/// DB stays null here. A subclass constructor, which runs after this one, must assign it
		/// before LE, ME, TI or Dispose use it.
		/// </summary>
		protected WNC (Action _onSceneDismissed, Action _onGoToBinderClicked)
		{
			onSceneDismissed = _onSceneDismissed;
			onGoToBinderClicked = _onGoToBinderClicked;
			backKey = OD.DB<KV> ();
			backKey.DB (OnSkipButtonTapped);
			audioPack = JPB.UB.FC ();
		}

		public void LE (Action onCompleted)
		{
			LHB.EB (this);
			ES.MB.GD ().WB (0f);
			DB.IB (() => {
				BD.YC.IB ();
				onCompleted.Invoke ();
			});
		}

		public void Dispose ()
		{
			backKey.BB (OnSkipButtonTapped);
			UJ.AB (DB);
		}

		public void ME (Action onCompleted)
		{
			DB.KB (() => { NJ.AB (0.1f).BB (onCompleted); });
		}

		protected void TI ()
		{
			BD.YC.HB ();
			onSceneDismissed.Invoke ();
			JF (audioPack);
			ES.MB.FD ().WB (0f);
			DB.JB (onGoToBinderClicked);
		}

		/// <summary>
		/// Does nothing by default, so TI leaves the pack unchanged unless a subclass overrides
		/// this.
		/// </summary>
		protected virtual void JF (FPB.EPB pack)
		{
		}

		private void OnSkipButtonTapped ()
		{
			BD.YC.HB ();
			backKey.CB (OnSkipButtonTapped);
			TI ();
		}
	}
}
