/*
 * Shows a modal that reveals a newly unlocked player card. OnPrepare builds an overlay group
 * parked one screen width to the left, holding the title, the card stack model and the reparented
 * player card, plus a separate continue panel. OnDisplay fades in a modal backdrop and slides the
 * group in after 0.4 s. The back button and the continue button both call the presenter's
 * RequestContinue. AnimateOut slides the group back out, fades the backdrop and stops the card's
 * Kuto, and OnDispose detaches the player card before releasing the rest.
 */
using System;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.UI.UnlockNewPlayerCard
{
    public class UnlockNewPlayerCardView
        : View<UnlockNewPlayerCardPresenter>
        , IUnlockNewPlayerCard
        , IUnlockNewPlayerCardPresentable
    {
        readonly IPlayerCard playerCard;
        readonly IUnlockNewPlayerCardTranslations translations;
        readonly UnlockNewPlayerCardVM vm;

        OverlayGroup cardContainter;
        IMaterialis cardMaterial;
        ClearPanel continuePanel;
        Fade.IModalToken fadeToken;
        IInstance geometry;
        IInstance instance;

        public UnlockNewPlayerCardView(
            IPlayerCard playerCard
            , UnlockNewPlayerCardVM vm
            , UnlockNewPlayerCardPresenter presenter
            , IUnlockNewPlayerCardTranslations translations)
                : base(presenter)
        {
            this.playerCard = playerCard;
            this.vm = vm;
            this.translations = translations;
            // Links the presenter back to this view as soon as the view exists.
            presenter.View = this;
            RegisterBackButtonAction(presenter.RequestContinue);
        }

        public void AnimateOut(Action oc)
        {
            // Deregistering first means a back press during the 0.4 s exit no longer calls
            // RequestContinue.
            DeregisterBackButtonAction();
            continuePanel.AnimateOut(0f, 0.4f);
            fadeToken.FadeOutAndDispose(0f, 0.4f);
            playerCard.Kuto.Stop();
            // Slides to x -YScreen.width, the same offscreen spot where OnPrepare parks the group;
            // oc runs when the move ends.
            instance.MoveTo(
                time: 0.4f
                , x: -YScreen.width
                , onComplete: oc);
            Effects.OptionsOverlayClose().Play();
        }

        protected override void OnDisplay(Action oc)
        {
            // Fade modal
            fadeToken = Fade.GoModalWithGraphic(
                delay: 0f
                , time: 0.4f
                , alpha: 0.8f
                , zOrder: ZOrder);

            // Measured from display start, the backdrop fade runs from 0 to 0.4 s, the win effect
            // plays at 0.2 s and the slide-in begins at 0.4 s.
            Start
                .Wait(0.2f)
                .Then(() => Effects.MatchWin().Play())
                .Wait(0.2f)
                .Then(() => AnimatePanelIn(oc))
                .Run();
        }

        protected override void OnDispose()
        {
            // The player card was parented under the card container inside instance; clearing its
            // parent first keeps it out of the group disposed next.
            playerCard.Parent = null;

            instance.DisposeIfNotNull();
            fadeToken.DisposeIfNotNull();
            continuePanel.DisposeIfNotNull();
            // Balances the Retain taken when CreateCardStack created the material.
            cardMaterial.ReleaseIfNotNull();
        }

        protected override void OnPrepare()
        {
            instance = new OverlayGroup(
                "UnlockNewPlayerCard"
                , position: new PPoint(0, 0)
                , zOrder: ZOrder + 1);

            // The title is looked up by the hash code of the view model's current player card, and
            // its optional font size falls back to 70.
            var title = translations.GetTitle(vm.CurrentPlayerCard.GetHashCode());
            
            var fontSize = title.FontSize ?? 70;
            var label = Label.Create(
                "Title"
                , title.Text.ToUpper()
                , Styles.Award
                , fontSize: (SX)fontSize
                , parent: instance
                , position: new SPoint(x: 454, y: 120)
                , zindex: 10f
                , textAnchor: Widgets.TextAnchor2.BottomCenter
                , alignment: Widgets.TextAlignment2.Center
                ).SetLocalScaleY( 1.2f );

            // Create continue button
            continuePanel = ClearPanel.CreateContinue(
                presenter.RequestContinue
                , yFromBottom: (SY)35f
                , panelMaxWidth: (SX)300f
                , parent: null
                , zOrder: ZOrder + 4);

            CreateCardStack();
            // The continue panel was created with no parent, so only the title and card stack move
            // with this offset and the later slides.
            instance.LocalX = -YScreen.width; //prep for animation.
        }

        /// <summary>
        /// Timed from the call, the group slides in over 0.4 s and applause plays when it arrives.
        /// The continue panel animates from 0.25 s to 0.65 s, and oc runs at 5 s whatever the
        /// animations are doing.
        /// </summary>
        void AnimatePanelIn(Action oc)
        {
            playerCard.Kuto.Idle();
            instance.MoveTo(
                time: 0.4f
                , x: (PX)0f
                , onComplete: () => Crowd.ApplauseLarge01().Play());

            //Sound
            Effects.OptionsOverlayOpen().Play();

            // Ok button
            continuePanel.AnimateIn(
                delay: 0.25f
                , time: 0.4f
                , resetPos: true);

            // Wait before the card can be closed
            Wait
                .For(5f)
                .Then(oc);
        }

        void CreateCardStack()
        {
            // Create stack
            cardContainter = new OverlayGroup(
                "CardContainer"
                , parent: instance
                , position: vm.CardsPosition
                , zOrder: 4f)
            {
                LocalScale =
                    new Vector3(0.9f, 0.9f, 1f)
            };
            // Container scale 0.9 multiplies the model's 0.535, giving an effective stack scale of
            // about 0.48.
            cardContainter.SetLocalRotationZ( vm.CardsRotation );

            // Create card stack geometry
            geometry = Assets
                .Models
                    .PlayerCardStack
                    .Instantiate(
                        position: new SPoint(x: 11, y: 82)
                        , name: "PlayerCardStack"
                        , parent: cardContainter
                        , scale: new UnityEngine.Vector3(0.535f, 0.535f, 0.535f));
            geometry.SetLocalRotationZ(180f);

            geometry.SetLocalPositionZ( 4 );
            // The view model gets the geometry before its VisibleCards and HiddenCards are used
            // below, so this order must stay.
            vm.SetCards(geometry);

            // Create card stack materials
            cardMaterial = new Materialis(
                    Assets.Shaders.AlphaSelfIllum
                    , textures.UnlockNewPlayerCardsTex.CardStack)
                .Retain();

            // Only the visible cards get the retained material; the hidden ones are disabled
            // immediately.
            vm.VisibleCards.ForEach(t => t.AddMaterial(cardMaterial));
            vm.HiddenCards.ForEach(t => t.Disable( delay: 0f));

            geometry.SetLayer(UnityLayers.OrthoGui);
            
            // Set card position
            playerCard.Parent = cardContainter;
            playerCard.LocalPosition = vm.PlayerCardPosition;
            playerCard.LocalScale = new Vector3(0.9f, 0.9f, 1f);
            playerCard.SetLocalRotationZ(vm.PlayerCardRotation);
            // Local z 5, against the geometry's z 4 in the same container, separates the player
            // card from the stack in depth.
            playerCard.SetLocalPositionZ(5);
        }
    }
}
