using System;
using Dalvitro.Unity.TTT.Runtime;
using Lanrimex.Core.Extensions;
using UnityEngine;

namespace A
{
    /// <summary>
    /// A widget which displays in-game when a network player's clock disconnects
    /// from the game and tracks the time for the client.
    /// </summary>
    public sealed class TimeClockDialog : CSE
    {
        private readonly Action onExit;
        private readonly bool isPositionFromTopLeft;

        private LFF spinner;

        /// <summary>
        /// A concrete constructor, which initializes the Time Clock Dialog.
        /// </summary>
        /// <param name="loadVectorAssetPath">The path where the Unity asset (prefab) is stored for loading.</param>
        /// <param name="translationText">The translated text to display for the TimeDialog.</param>
        /// <param name="timeoutDuration">The number of seconds until the Time Clock Dialog times out; 15s by default.</param>
        /// <param name="parent">The parent <see cref="Widget"/>.</param>
        /// <param name="isPositionFromTopLeft">
        /// Optional param passed to the base as its closable flag: only then does the dialog get
        /// a close button and exit on RB.
        /// </param>
        /// <param name="onExit">Optional action invoked when the dialog exits.</param>
        public TimeClockDialog(
            string loadVectorAssetPath,
            string translationText,
            float timeoutDuration = 15f,
            YD parent = null,
            bool isPositionFromTopLeft = false,
            Action onExit = null)
            : base(loadVectorAssetPath, translationText, timeoutDuration, parent, isPositionFromTopLeft)
        {
            this.isPositionFromTopLeft = isPositionFromTopLeft;
            this.onExit = onExit;
        }

        public override void RB()
        {
            // Only closable dialogs exit on this call; one without a close button cannot be
            // dismissed this way and ignores it.
            if (!isPositionFromTopLeft) return;

            SB();
        }

        #region TimeoutDialog Implementation

        protected override void SB()
        {
            // onExit is optional and defaults to null; it is passed to InvokeIfNotNull rather than being
            // invoked here.
            onExit.InvokeIfNotNull();
        }

        protected override void TB(Action onTimeOut = null)
        {
            // The spinner is stopped first, then BD.YC.HB runs, and only then is the timeout
            // callback passed on.
            spinner.EB();
            BD.YC.HB();
            onTimeOut.InvokeIfNotNull();
        }

        protected override void UB()
        {
            base.UB();
            spinner.DB();
        }

        protected override void VB(Action callback)
        {
            // The spinner is disposed before the callback runs, so the callback must not touch it.
            spinner.Dispose();
            callback();
        }

        protected override void WB(EZB loadedObject)
        {
            // These setup calls run before the spinner is created, so the dialog layout is in
            // place when the spinner is attached to HB.
            EC(AOD.AB);
            FC(EB);
            CC(AB, CB, BB);
            DC();

            // The spinner is horizontally centred at half the loaded object's UM.DB; its vertical
            // position is UM.CB minus WG.BB applied twice to 90.
            var timeClockSpinner = FDF.JB(
                (QD)HB,
                AOD.DB,
                DND.HI,
                new QG(
                    ((KI)loadedObject).UM.DB / 2f,
                    ((KI)loadedObject).UM.CB - (float)WG.BB(WG.BB(90f))),
                YM.Center,
                "Spinner",
                2f,
                null,
                1f);

            // spinner stays null until this runs, so the timeout, show and dispose overrides
            // assume the asset has already loaded.
            spinner = new LFF(timeClockSpinner);
        }

        #endregion
    }
}
