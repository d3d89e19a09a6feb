/*
 * Owns a GYE bracket presenter for one cup screen. The constructor hooks back handling, PB creates
 * the presenter and runs its JP step, and NB then enters round one through it. NB, OB and Dispose
 * use _view, so PB must run before them.
 */
using System;
using UnityEngine;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class JYE : UXB, IDisposable
	{

		public JYE(FYE bracketCup, Action onClickBack, Action<BDB> preTransition, Action onClickForfeittedModal, FEF page)
		{
			this._bracketCup = bracketCup;
			this._onClickBack = onClickBack;
			this._preTransition = preTransition;
			this._onClickForfeittedModal = onClickForfeittedModal;
			this._page = page;
			this._backButton = MD.DB<UBB>();
			this._backButton.DB(new Action(this.HandleBack));
		}

		public void NB(Action action)
		{
			// The chain runs the presenter's LP, then ZC.WC.IB, then the caller's action.
			KC.EB(new Action<Action>(this._view.LP)).GB(new Action(ZC.WC.IB)).GB(action).FB(null);
		}

		public void Dispose()
		{
			this._backButton.BB(new Action(this.HandleBack));
			IJ.AB(this._view);
		}

		public void OB(Action action)
		{
			this._view.UP(action);
		}

		public void QB()
		{
			TR.MB.WB().WB(0f);
		}

		public void PB(Action action)
		{
			this._view = new GYE(this._bracketCup, this._onClickBack, this._onClickForfeittedModal, this._preTransition, this._page);
			this._view.JP(action);
		}

		private void HandleBack()
		{
			ZC.WC.HB();
			// Calls CB on the back button with this handler before invoking the back callback.
			this._backButton.CB(new Action(this.HandleBack));
			this._onClickBack.Invoke();
		}

		private readonly UBB _backButton;
		private readonly Action<BDB> _preTransition;
		private readonly Action _onClickBack;
		private readonly FEF _page;
		private readonly Action _onClickForfeittedModal;
		private readonly FYE _bracketCup;

		private GYE _view;
	}
}
