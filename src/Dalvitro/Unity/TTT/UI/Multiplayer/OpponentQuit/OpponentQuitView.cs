/*
 * Modal overlay telling the player that the named opponent has quit. OnPrepare builds a black
 * panel holding the title, body text, picture, icon and a Continue button, then offsets the group
 * by the panel height. OnDisplay creates a modal fade backdrop, plays a sound and slides the panel
 * to its resting y, enabling input only when that slide ends. Both the back button and the
 * Continue button route to the presenter's RequestContinue, which may call Close. Close disables
 * input, drops the back action, fades the backdrop out and slides the panel away, running the
 * caller's callback when the slide completes.
 */
using System;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.UI.Atlases;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.OpponentQuit
{
    public class OpponentQuitView : View<OpponentQuitPresenter>, IOpponentQuit, IOpponentQuitPresentable
    {
        /// <summary>
        /// 528 is also the first coordinate of the title and Continue button positions; here it is
        /// the first argument of the body label's fallback position.
        /// </summary>
        private const int centreY = 528;

        private readonly string opponentName;
        private readonly IOpponentQuitTranslations translations;

        /// <summary>
        /// Created in OnDisplay; Close fades it out and disposes it, while OnDispose disposes it
        /// only if it is set.
        /// </summary>
        private Fade.IModalToken fadeToken;
        private IInstance instance;
        private IMaterialis material;
        private Panel panel;

        public OpponentQuitView(OpponentQuitPresenter presenter, 
            string opponentName, IOpponentQuitTranslations translations) : base(presenter)
        {
            this.opponentName = opponentName;
            this.translations = translations;

            // Gives the presenter this view, so RequestContinue can reach Close.
            presenter.View = this;

            // Back button does the same as the Continue button.
            RegisterBackButtonAction(presenter.RequestContinue);
        }

        public void Close(Action oc)
        {
            // Input is disabled and the back action removed before the slide starts, so the
            // continue path cannot run again while closing.
            DisableInput();
            
            DeregisterBackButtonAction();
            
            fadeToken.FadeOutAndDispose();

            Audio.Sfx.Effects.OptionsOverlayClose().Play();

            // Slides to 60 scaled units past the screen height over 0.4 s with an ease-in; oc runs
            // from the tween's completion, so the presenter's continue callback fires only after
            // the slide.
            panel.MoveTo(y: YScreen.height + (SY)60, time: 0.4f, easeType: iTween.EaseType.easeInQuad, onComplete: oc);
        }

        protected override void OnDisplay(Action oc)
        {
            // The backdrop uses this view's ZOrder, while the overlay group was created at ZOrder
            // + 1.
            fadeToken = Fade.GoModalWithGraphic(zOrder: ZOrder); 
            
            // The 0.4 s ease-out slide must finish before input is enabled and the display
            // callback oc is reported.
            panel.MoveTo(y: (PY)90, time: 0.4f, easeType: iTween.EaseType.easeOutQuad, onComplete: () =>
            {
                EnableInput();
                
                oc();
            });

            Audio.Sfx.Effects.FriendOffline().Play();
        }

        protected override void OnDispose()
        {
            instance.DisposeIfNotNull();
            fadeToken.DisposeIfNotNull();
            material.Release();
        }

        protected override void OnPrepare()
        {
            // Retained here and released in OnDispose.
            material = new Materialis(shaders.AlphaSelfIllum, textures.Atlases.OpponentQuitAtlas).Retain();
            instance = new OverlayGroup("OpponentQuit", zOrder: ZOrder + 1);
            panel = ScreenComponents.AddBlackPanel(instance, 22, 15, new Point((PX)86, -YScreen.height), 0, "Black Panel");

            // opponentName is filled into the title text, which is passed as both the first and
            // the second argument.
            Label.Create(translations.Title.Text.Fill(opponentName), translations.Title.Text.Fill(opponentName),
                font: Fonts.CooperBlackBt,
                zindex: 2f + Label.AddZIndexDebugValue(0.1f), parent: panel, fontSize: (SX)41, width: (SX)470, leading: (SX)4,
                position: new SPoint(528, 125),
                textAnchor: TextAnchor2.BottomCenter);

            Label.Create(translations.Body.Text, translations.Body.Text, font: Fonts.BradleyHandBold,
                zindex: 2f + Label.AddZIndexDebugValue(0.1f), parent: panel, fontSize: (SX)32, width: (SX)340,
                position: translations.Body.GetSPointOr(centreY, 190),
                textAnchor: TextAnchor2.TopCenter,
                overflowX: TextOverflowX.Wrapped);

            panel.AddGraphic(material.Material, Atlases.OpponentQuitAtlas.Picture, new SPoint(8, 11), zOrder: 2, name: "Picture");
            panel.AddIcon(Atlases.OpponentQuitAtlas.Icon, material.Material, GuiPivotPoints.TopRight, 2, new SPoint(520, -48));

            panel.AddContinueButton(translations.Continue.Text, presenter.RequestContinue, GuiPivotPoints.MiddleCentre, new SPoint(528, 349), 2);

            instance.Y = -panel.Size.Height;
        }
    }
}
