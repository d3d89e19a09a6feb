/*
 * Shows a modal panel asking the player to confirm leaving a multiplayer game, and the constructor
 * links the presenter back to this view. OnPrepare builds the panel off-screen. OnDisplay fades in
 * a backdrop and slides the panel into place. Yes leads to RequestDisconnect, while No, close,
 * back and the timer lead to RequestCancel.
 */
using System;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using static Dalvitro.Unity.TTT.Widgets.Fade;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.DisconnectConfirm {
    public class DisconnectConfirmView : View<DisconnectConfirmPresenter>, IDisconnectConfirm,
        IDisconnectConfirmPresentable {
        /// <summary>
        /// Used as the first coordinate of both the title and body labels, so the two texts share
        /// one column.
        /// </summary>
        private const int centreY = 528;

        private readonly IDisconnectConfirmTranslations translations;

        private IModalToken fadeToken;
        private IInstance instance;
        private IMaterialis material;

        private MultiplayerTimer multiplayerTimer;

        private Panel panel;

        public DisconnectConfirmView(DisconnectConfirmPresenter presenter,
            IDisconnectConfirmTranslations translations) : base(presenter) {
            this.translations = translations;
            presenter.View = this;
            RegisterBackButtonAction(presenter.RequestCancel);
        }

        /// <summary>
        /// Still invokes the callback when already hidden, so the caller's chain continues.
        /// Clearing visible first makes a repeated call take that shortcut instead of replaying the
        /// exit.
        /// </summary>
        public void AnimateOut(Action oc) {
            if (!visible) {
                oc();
                return;
            }

            visible = false;
            DeregisterBackButtonAction();
            multiplayerTimer.Stop();
            fadeToken.FadeOutAndDispose(0, 0.4f);
            Sfx.Effects.OptionsOverlayClose().Play();

            // Sends the panel past the screen height plus a margin, the opposite sign from where
            // OnPrepare parks it, and completes the callback when the move ends.
            panel.MoveTo(time: 0.4f, y: YScreen.height + (float)(SY)60f, onComplete: oc);
        }

        protected override void OnDisplay(Action oc) {
            // The backdrop sits at ZOrder and the overlay group at ZOrder + 1, so the panel draws
            // above it.
            fadeToken = Fade.GoModalWithGraphic(0f, 0.4f, 0.9f, ZOrder);
            panel.MoveTo(easeType: iTween.EaseType.easeOutQuad, time: 0.4f, y: (float)(PY)90f, onComplete: () => {
                // The timer and input start only after the slide ends, so the countdown doesn't
                // run during the animation and clicks can't land on a moving panel.
                multiplayerTimer.Start();
                EnableInput();
                oc();
            });
            Sfx.Effects.OptionsOverlayOpen().Play();
        }

        /// <summary>
        /// Null checks let disposal run even if OnPrepare never assigned these fields, and the
        /// release pairs with the Retain in OnPrepare.
        /// </summary>
        protected override void OnDispose() {
            instance.DisposeIfNotNull();
            fadeToken.DisposeIfNotNull();
            material.ReleaseIfNotNull();
        }

        protected override void OnPrepare() {
            material = new Materialis(shaders.AlphaSelfIllum, textures.Atlases.DisconnectConfirmAtlas).Retain();
            instance = new OverlayGroup("DisconnnectConfirm", zOrder: ZOrder + 1);

            panel = ScreenComponents.AddBlackPanel(instance, 22, 15, new Point((float)(PX)86f, -YScreen.height));
            Label.Create(translations.Title.Text, translations.Title.Text, parent: panel,
                position: new SPoint(centreY, 125), textAnchor: TextAnchor2.BottomCenter,
                alignment: TextAlignment2.Center, font: Assets.Fonts.CooperBlackBt, fontSize: (float)(SX)41f,
                width: (float)(SX)470f, overflowX: TextOverflowX.Hidden, leading: (float)(SX)4f,
                zindex: 2 + Label.AddZIndexDebugValue());

            Label.Create(translations.Body.Text, translations.Body.Text, font: Assets.Fonts.BradleyHandBold,
                parent: panel, fontSize: (float)(SX)32f, position: new Point((float)(SX)centreY, (float)(SY)210f),
                textAnchor: TextAnchor2.TopCenter, alignment: TextAlignment2.Center, overflowX: TextOverflowX.Visible,
                width: (float)(SX)370f, zindex: 2 + Label.AddZIndexDebugValue());

            ScreenComponents.AddGraphic(panel, material.Material, Atlases.DisconnectConfirmAtlas.Picture,
                new SPoint(8, 11));
            ScreenComponents.AddIcon(panel, Atlases.DisconnectConfirmAtlas.Icon, material.Material,
                position: new SPoint(520, -48));

            // No and the close button share CloseClicked, so both cancel the same way.
            ScreenComponents.AddNoButton(panel, translations.No.Text, CloseClicked,
                translations.No.GetSPointOr(398, 410), 2, width: (float)(SX)160f);
            ScreenComponents.AddYesButton(panel, translations.Yes.Text, YesButtonClicked,
                translations.Yes.GetSPointOr(572, 410), 2, width: (float)(SX)185f);
            ScreenComponents.AddCloseButton(panel, panel.Material, CloseClicked, position: new SPoint(740, -29));

            // The timer is handed RequestCancel directly, so its callback cancels as if No were
            // pressed.
            multiplayerTimer = ScreenComponents.AddTimer(panel, presenter.RequestCancel, position: new SPoint(356, 371));
        }

        /// <summary>
        /// Stops the timer before asking the presenter, so the countdown can't raise a second
        /// request after the player has chosen.
        /// </summary>
        private void CloseClicked() {
            multiplayerTimer.Stop();
            presenter.RequestCancel();
        }

        private void YesButtonClicked() {
            multiplayerTimer.Stop();
            Sfx.Effects.Yes().Play();
            presenter.RequestDisconnect();
        }
    }
}
