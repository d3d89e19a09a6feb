/*
 * Handles the host's two mini game choices. RequestPlay disables view input and calls onPlay at
 * once. RequestVersus disables input, waits for the view's out animation, then disposes the
 * presenter if required and calls onVersus. ScreenData starts as MiniGameSelectScreenData(0) and
 * is read back through the host view.
 */
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Ui;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.MiniGameSelect
{
    public class MiniGameSelectHostPresenter : Presenter<IMiniGameSelectHostPresentable>
    {
        #region Fields

        private readonly Action onPlay;
        private readonly Action onVersus;

        #endregion

        public MiniGameSelectHostPresenter(
            Action onVersus,
            Action onPlay
        ) : base(true)
        {
            this.onVersus = onVersus;
            this.onPlay = onPlay;

            ScreenData = new MiniGameSelectScreenData(0);
        }

        public IEventSelectGuestScreenData ScreenData { get; private set; }

        #region Events
        public void RequestPlay()
        {
            View.DisableInput();
            onPlay();
        }

        #endregion

        public void RequestVersus()
        {
            View.DisableInput();

            // The Then step runs only after AnimateOut calls its completion action, so onVersus
            // starts once the panel has finished leaving the screen.
            Start.With(View.AnimateOut)
                .Then(() =>
                {
                    AutoDisposeIfRequired();
                    onVersus();
                })
                .Run();
        }
    }
}
