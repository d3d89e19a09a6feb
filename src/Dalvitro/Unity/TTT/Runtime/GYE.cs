/*
 * Drives the knockout bracket screen. It owns a BYE view, wires the view's forfeit, transition and
 * back clicks to the callbacks given at construction, and registers back handling on a shared UBB
 * button. Each round-entry method records a round number from 1 to 5, then chains the view's GC
 * step, a focus step for that round and the caller's action. The draw methods pass the bracket cup
 * to one view method each before handing on the action. FR removes the back handler and disposes
 * the sequence and the view.
 */
using System;
using UnityEngine;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class GYE : KVE<NTF>, CDB, QCB, BDB, IDisposable
	{
		public GYE(FYE bracketCup, Action onClickBack, Action onClickForfeittedModal, Action<BDB> onTransition, FEF page) :
		base(new NTF())
		{
			this._bracketCup = bracketCup;
			this._onClickBack = onClickBack;
			this._onClickForfeittedModal = onClickForfeittedModal;
			this._onTransition = onTransition;
			this._view = new BYE(new Action(this.HandleForfeittedModalClick), new Action(this.HandleTransitionClick), new Action(this.HandleBackClick), page);
			Action<Action> action = new Action<Action>(this._view.JC);
			Action<Action> action2 = new Action<Action>(this._view.KC);
			// The sequence drives the view steps JC and KC, and reports its position through
			// SetSequenceIndex into SXB.RB.
			TQC sequence = new TQC(action, action2, new Action<int>(GYE.SetSequenceIndex));
			this._sequence = sequence;
			this._backButton = MD.DB<UBB>();
		}

		public void LP(Action action)
		{
			this._backButton.DB(new Action(this.HandleBackClick));
			this._round = 1;
			// The chain runs view.GC, then focuses the cup's TB match in round 1, then runs the
			// caller's action.
			KC.EB(new Action<Action>(this._view.GC)).GB(new Action<Action>(this.FocusFirstRound)).GB(action).FB(null);
		}

		public void MP(Action action)
		{
			this._backButton.DB(new Action(this.HandleBackClick));
			this._round = 2;
			KC.EB(new Action<Action>(this._view.GC)).GB(new Action<Action>(this.FocusSecondRound)).GB(action).FB(null);
		}

		public void QP(Action action)
		{
		}

		public void EP(Action action)
		{
			this._backButton.DB(new Action(this.HandleBackClick));
			this._round = 3;
			KC.EB(new Action<Action>(this._view.GC)).GB(new Action<Action>(this.FocusThirdRound)).GB(action).FB(null);
		}

		public void FP(Action action)
		{
			this._backButton.DB(new Action(this.HandleBackClick));
			this._round = 4;
			KC.EB(new Action<Action>(this._view.GC)).GB(new Action<Action>(this.FocusFourthRound)).GB(action).FB(null);
		}

		public void DP(Action action)
		{
			this._backButton.DB(new Action(this.HandleBackClick));
			this._round = 5;
			// Round 5 has no per-match focus helper, so view.NC fills that step.
			KC.EB(new Action<Action>(this._view.GC)).GB(new Action<Action>(this._view.NC)).GB(action).FB(null);
		}

		public void CP(Action action)
		{
			// Uses CB rather than DB on the back button, and clears _round so OP returns null
			// afterwards.
			this._backButton.CB(new Action(this.HandleBackClick));
			this._round = null;
			this._view.IC(action);
		}

		public void UP(Action action)
		{
			this._backButton.CB(new Action(this.HandleBackClick));
			this._round = null;
			this._view.HC(action);
		}

		public void JP(Action action)
		{
			this._view.UC(this._bracketCup);
			BJ.AB(0.1f).BB(action);
		}

		public void KP(Action action)
		{
			this._view.VC(this._bracketCup);
			BJ.AB(0.1f).BB(action);
		}

		public void RP(Action action)
		{
		}

		public void HP(Action action)
		{
			this._view.TC(this._bracketCup);
			BJ.AB(0.1f).BB(action);
		}

		public void IP(Action action)
		{
			this._view.WC(this._bracketCup);
			BJ.AB(0.1f).BB(action);
		}

		public void GP(Action action)
		{
			this._view.SC(this._bracketCup);
			BJ.AB(0.1f).BB(action);
		}

		/// <summary>
		/// Null before any round method or after CP or UP; 1 to 5 after LP, MP, EP, FP or DP.
		/// </summary>
		public int? OP()
		{
			return this._round;
		}

		private void RunSequence()
		{
			// The start index is read from the same SXB.RB field that SetSequenceIndex writes.
			this._sequence.EB(((IQB)SXB.RB).TB, default(int?));
		}

		private void HandleForfeittedModalClick()
		{
			// Every click handler calls ZC.WC.HB before invoking its stored callback.
			ZC.WC.HB();
			this._onClickForfeittedModal();
		}

		private void HandleTransitionClick()
		{
			ZC.WC.HB();
			OOD.GB();
			// Passes this presenter itself as the BDB argument.
			this._onTransition.Invoke(this);
		}

		private void HandleBackClick()
		{
			ZC.WC.HB();
			this._onClickBack();
		}

		protected override void MS(Action action)
		{
		}

		protected override void FR()
		{
			// Removes, through BB, the same HandleBackClick handler that the round methods
			// register.
			this._backButton.BB(new Action(this.HandleBackClick));
			IJ.AB(this._sequence);
			IJ.AB(this._view);
		}

		protected override void NS()
		{
		}

		private static void SetSequenceIndex(int sequenceIndex)
		{
			((IQB)SXB.RB).TB = sequenceIndex;
		}

		private void FocusFirstRound(Action action)
		{
			this._view.PC(this._bracketCup.TB, action);
		}

		private void FocusSecondRound(Action action)
		{
			this._view.QC(this._bracketCup.TB, action);
		}

		private void FocusThirdRound(Action action)
		{
			this._view.OC(this._bracketCup.TB, action);
		}

		private void FocusFourthRound(Action action)
		{
			this._view.RC(this._bracketCup.TB, action);
		}

		private readonly UBB _backButton;
		private readonly TQC _sequence;
		private readonly Action _onClickForfeittedModal;
		private readonly Action<BDB> _onTransition;
		private readonly FYE _bracketCup;
		private readonly Action _onClickBack;
		private readonly BYE _view;
		private int? _round;
	}
}
