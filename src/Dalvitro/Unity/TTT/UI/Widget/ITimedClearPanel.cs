/*
 * Three contracts for a timed ready panel: the disposable panel itself, a presenter that handles
 * countdown completion, readiness and stopping, and a presentable view with per-player ready steps
 * and timer control.
 */
using System;

namespace Dalvitro.Unity.TTT.UI.Widget {
	public interface ITimedClearPanel: IDisposable {
		void AnimateIn(Action oc = null);

		void AnimateOut();

		void AnimateOutDownwards();

        void ForceReady();
	}

	public interface ITimedClearPanelPresenter: IDisposable {
		void CountdownCompleted();

		void Ready();

		void Stop();

		/// <summary>
		/// The view is write-only, so it cannot be read back from the presenter.
		/// </summary>
		ITimedClearPanelPresentable View { set; }
	}

    public interface ITimedClearPanelPresentable {
        void P1ReadyFirst();

        void P1ReadySecond();

        void P2ReadyFirst();

        void StartTimer();

        void StopTimer();

        void StopAllActions();
    }
}
