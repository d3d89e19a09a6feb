/*
 * Builds and runs the multiplayer time-out overlay. OnPrepare creates two retained materials and
 * an overlay group parked at the screen height. It also creates an in-game menu with time-out,
 * controls and skin tabs, a ready panel and a voice-chat widget. OnDisplay slides the group down
 * and notifies the menu, then after a further 0.3 s completes and fades the voice chat in. Tab
 * clicks, back presses and ready-panel results go to the presenter, which calls back into methods
 * such as DisplayReady and AnimateOut. OnDispose releases or disposes everything OnPrepare
 * created.
 */
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Multiplayer.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.TTT.UI.BatSkinSelector.Tab;
using Dalvitro.Unity.TTT.UI.InGameMenu;
using Dalvitro.Unity.TTT.UI.Pause;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.TimeOut
{
	public class TimeOutView : View<TimeOutPresenter>, ITimeOut, ITimeOutPresentable
	{
		private readonly TimeOutVM model;
		private readonly ITimeOutTranslations timeoutTranslation;
		private readonly IControlsSheetTranslations controlInformation;
		private IMaterialis backgroundMaterial;
		private IMaterialis foregroundMaterial;
		private InGameMenuView inGameMenu;
		private IInstance instance;
		private ITimedClearPanel readyPanel;
		private IVoiceChat voiceChat;

        public TimeOutView(TimeOutPresenter presenter, TimeOutVM model, ITimeOutTranslations timeoutTranslation, IControlsSheetTranslations controlInformation) : base(presenter)
		{
			this.model = model;
			this.timeoutTranslation = timeoutTranslation;
			this.controlInformation = controlInformation;
			// The view assigns itself to the presenter here, so presenter calls such as
			// View.DisplayReady depend on this constructor having run.
			presenter.View = this;
			RegisterBackButtonAction(presenter.RequestBack);
		}

        public void AnimateOut(Action onComplete)
        {
            // If the view is not visible, completion fires at once, so the presenter's close chain
            // still reaches disposal and its callback.
            if (!visible)
            {
                onComplete();
                return;
            }
            // Clearing visible first makes any later AnimateOut call complete immediately instead
            // of running the exit again.
            visible = false;
            DeregisterBackButtonAction();
            instance.StopAllTweens();
            readyPanel.AnimateOutDownwards();
            // Only this move carries onComplete. The ready panel, voice-chat fade, ticker hide and
            // sound run alongside it over the same 0.4 s but are not awaited.
            instance.MoveTo(time: 0.4f, y: YScreen.height + (float)(SY)100f, onComplete: onComplete);
            voiceChat.FadeOut(0.4f);
            TickerUnity.Hide();
            Effects.OptionsOverlayClose().Play();
        }

        public void DisplayReady()
        {
            readyPanel.AnimateIn();
        }

        public void ForceP1Ready()
        {
            readyPanel.ForceReady();
        }

        public void NetworkFailed()
        {
            readyPanel.AnimateOut();
        }

        public void SwitchToControls()
        {
            inGameMenu.SwitchToTab1();
            inGameMenu.UpdateTicker();
        }

        public void SwitchToTimeOut()
        {
            inGameMenu.SwitchToTab0();
            inGameMenu.UpdateTicker();
        }

        public void SwitchToSkin()
        {
            inGameMenu.SwitchToTab2();
            inGameMenu.UpdateTicker();
        }

        protected override void OnDisplay(Action onComplete)
        {
            // Displaying runs before the slide starts, so network synchronisation begins while the
            // group is still moving.
            presenter.Displaying();
            instance.MoveTo(easeType: iTween.EaseType.easeOutQuad, time: 0.3f, y: (float)(SY)(float)Resolution.SwitchAR(0, 80), onComplete: () =>
            {
                inGameMenu.Displayed();
                Wait.For(0.3f).Then(() =>
                {
                    // The caller's onComplete fires only after the slide plus a further 0.3 s
                    // wait, and the voice chat starts fading in at the same moment.
                    onComplete();
                    voiceChat.FadeIn(0.3f);
                });
            });
            Effects.OptionsOverlayOpen().Play();
        }

        protected override void OnDispose()
        {
            backgroundMaterial.ReleaseIfNotNull();
            foregroundMaterial.ReleaseIfNotNull();
            instance.DisposeIfNotNull();
            readyPanel.DisposeIfNotNull();
            inGameMenu.DisposeIfNotNull();
            voiceChat.DisposeIfNotNull();
        }

        protected override void OnPrepare()
        {
            backgroundMaterial = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.Atlases.PauseScreenBackgroundAtlas).Retain();
            foregroundMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Atlases.PauseScreenForegroundAtlas).Retain();
            instance = new OverlayGroup("TimeOut", null, new PPoint(28f, 0f), null, null, 5f);
            // The skin tab gets its own presenter, built on player one, whose tab request is
            // routed back to RequestSkinTab.
            var skinPresenter = new SkinTabTimeOutPresenter(model.TimeOut.Player1, presenter.RequestSkinTab);
            inGameMenu = new InGameMenuView(instance, backgroundMaterial, foregroundMaterial, new IInGameMenuTab[] { new TimeOutTab(model.TimeOut, presenter.RequestTimeOutTab, timeoutTranslation),
                new ControlsTab(controlInformation, model.Controls, presenter.RequestControlsTab, false, (float)(SY)30f), new SkinTab(model.Skin, skinPresenter, model.Skin.Translations) });
            // The panel is given the network and the presenter's ReadyRequested and ReadyTimedOut
            // methods, which is how its outcome ends in CloseView.
            readyPanel = TimedClearPanel.Create(TempTranslationsProvider.Get("CommonTranslations.Ready"), 10, 10, (float)(SX)225f, presenter.Network, () => { }, presenter.ReadyRequested, presenter.ReadyTimedOut, (float)(SY)10f, null, 10f);
            voiceChat = SL.Get<IScreenFactory>().TempWidgets.CreateVoiceChat(parent: null, service: Session.Instance.VoiceChatService);
            voiceChat.Position = new Point(YScreen.width - (float)(SX)122f, (float)(SY)10f);
            // The voice chat starts fully transparent and is faded in only at the end of
            // OnDisplay.
            voiceChat.SetAlpha(0f, true);
            voiceChat.SetLocalPositionZ(3);
            // Parks the group at the screen height so that OnDisplay's move slides it down into
            // place.
            instance.Y = YScreen.height;
        }
	}
}
