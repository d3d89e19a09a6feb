/*
 * Holds the mini-game chosen on the select screen and passes it to the host view and to two
 * callbacks. Each selection handler stores the choice as a pending input request and as the stored
 * state, then asks the view to redraw. Resolve hands the stored state on, and close slides the
 * view out before calling back; both unpause first.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace MiniGames.UI
{
    public sealed class MiniGameSelectPresenter : PresenterBase<IMiniGameSelectHostView>
    {
        private readonly Action _onClosePresenter;
        private readonly Action<MiniGameSelectPresenterState> _onResolvePresenter;
        /// <summary>
        /// Last chosen mini-game, passed to the resolve callback; before any selection it keeps the
        /// enum's default value.
        /// </summary>
        private MiniGameSelectPresenterState _presenterState;
        private InputRequest _pendingInput;

        public MiniGameSelectPresenter(Action onClose, Action<MiniGameSelectPresenterState> onResolve) : base(true)
        {
            _onClosePresenter = onClose;
            _onResolvePresenter = onResolve;
            // Starts with a request for Nothing, so a pending input exists before any circle is
            // tapped.
            PendingInput = new StateInputRequest(MiniGameSelectPresenterState.Nothing);
        }

        public InputRequest PendingInput
        {
            get { return _pendingInput; }
            private set { _pendingInput = value; }
        }

        public void HandleCloseInput()
        {
            ((IPausableView)View).UnpauseGame();
            // The close callback runs only after the view's close animation reports completion
            // through the action given to CloseView.
            Sequence.Start(new Action<Action>(View.CloseView)).Then(() =>
            {
                CloseEscape();
                _onClosePresenter.Invoke();
            }).Run(null);
        }

        public void HandleResolveInput()
        {
            ((IPausableView)View).UnpauseGame();
            // Leaves the view open and passes on whichever state the last selection handler
            // stored.
            _onResolvePresenter.Invoke(_presenterState);
        }

        public void HandlePillBoxInput()
        {
            PendingInput = new StateInputRequest(MiniGameSelectPresenterState.PillBox);
            _presenterState = MiniGameSelectPresenterState.PillBox;
            View.MakePurchase();
        }

        public void HandleBottleBuyInput()
        {
            PendingInput = new StateInputRequest(MiniGameSelectPresenterState.BottleBuy);
            _presenterState = MiniGameSelectPresenterState.BottleBuy;
            View.MakeSelection();
        }

        public void HandleBottleFlipInput()
        {
            PendingInput = new StateInputRequest(MiniGameSelectPresenterState.BottleFlip);
            _presenterState = MiniGameSelectPresenterState.BottleFlip;
            View.MakeDenied();
        }

        public void HandleClearHomeInput()
        {
            PendingInput = new StateInputRequest(MiniGameSelectPresenterState.Nothing);
            _presenterState = MiniGameSelectPresenterState.Nothing;
            View.MakeDecision();
        }
    }
}
