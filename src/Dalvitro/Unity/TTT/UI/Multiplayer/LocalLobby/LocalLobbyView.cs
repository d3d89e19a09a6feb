/*
 * Draws and animates the local lobby screen: a versus graphic in the middle, the local player's
 * card sliding in from the left, a matchmaking card from the right, and a second player card once
 * pairing succeeds. OnPrepare builds every element inside one overlay group. OnDisplay slides the
 * elements into place and tells the presenter when the intro finishes, and OnDispose releases
 * them. Lobby states call the public methods through the context to show dialog prompts or
 * timeouts, most of which hide the back button first, and to play the exit animations.
 */
using System;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.UI.Temp;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widget.Cards;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.LocalLobby
{
    public class LocalLobbyView : View<LocalLobbyPresenter>, ILocalLobbyScreen, ILocalLobbyPresentable
    {
        private readonly IBackButton backButton;
        private readonly IPlayerCard p1Card;
        private readonly ILobbyTranslations translations;
        private readonly LocalLobbyVM vm;
        private LocalLobbyDialog dialog;
        private IInstance instance;
        private IMaterialis material;
        private MatchMakingCard mmCard;
        private IPlayerCard p2Card;
        private Graphic versus;
        private Point versusCenter;

        public LocalLobbyView(LocalLobbyVM vm, LocalLobbyPresenter presenter, IPlayerCard p1Card, IBackButton backButton, ILobbyTranslations translations) : base(presenter)
        {
            this.vm = vm;
            this.p1Card = p1Card;
            this.backButton = backButton;
            this.translations = translations;

            // Registers itself with the presenter, so the context's View property resolves to this
            // instance.
            presenter.View = this;
        }

        public void AnimateDialogueOut(Action oc = null)
        {
            dialog.AnimateOut(oc);
        }

        public void AnimateOutWhenDiscovering(Action onStart)
        {
            DisableInput();
            mmCard.Spinner.Stop();

            onStart.InvokeIfNotNull();

            AnimateCard(p1Card, -YScreen.width, 0);
            AnimateCard(mmCard, YScreen.width*2, 0);
            // The versus graphic drops to minus the screen height over 0.3 seconds, and the
            // closing sound plays at once.
            versus.MoveTo(null, iTween.EaseType.easeInQuad, null, null, 0.3f, null, -YScreen.height, null, iTween.LoopType.none, null, null);

            Sfx.Effects.OptionsOverlayClose().Play();
        }

        public void ConnectingP2()
        {
            backButton.Hide();
            dialog.ConnectingP2();
        }

        public void Discovering()
        {
            backButton.Show();
        }

        public void ErrorDuringDiscovery(Action oc)
        {
            backButton.Hide();
            dialog.ErrorDuringDiscovery(oc);
        }

        public void InvitationDeclined(string p2Name, Action oc)
        {
            backButton.Hide();
            dialog.InvitationDeclined(oc);
        }

        public void NoWifi(Action oc)
        {
            DisableInput();
            // The dialog's close callback first animates the dialog out, and oc runs only after
            // that animation.
            dialog.NoWifi(()=>
            {
                dialog.AnimateOut(oc);
            });
        }

        public void P1NeedsToUpgrade(string p2Name, Action onUpgrade, Action onClose)
        {
            DisableInput();
            // Choosing upgrade re-enables input and runs onUpgrade but leaves the dialog up;
            // closing animates the dialog out before onClose.
            dialog.P1NeedsToUpgrade(p2Name, ()=>
            {
                EnableInput();
                onUpgrade.Invoke();
            },
            ()=> dialog.AnimateOut(onClose));
        }

        public void P2NeedsToUpgrade(string p2Name, Action oc)
        {
            DisableInput();
            dialog.P2NeedsToUpgrade(p2Name, ()=> dialog.AnimateOut(oc));
        }

        public void P2Ready(Action oc)
        {
            backButton.Hide();
            // The second card starts at twice the screen width, on the same row as the first card,
            // rotated 90 degrees.
            p2Card = CreatePlayerCard(CardSide.Right, new Point(YScreen.width * 2, versusCenter.y + (float)(SY)45f), vm.P2Data, 90);
            // Brings the second card in and fades the matchmaking card, holds for one second,
            // slides both player cards out, then runs oc; each step advances only when its
            // completion callback is called.
            Chains.Start.With(AnimateInWhenPaired)
                .Wait(1f)
                .Then(AnimateOutWhenPaired)
                .Then(oc)
                .Run();
        }

        public void PromptToConnect(string p2Name, Action onAccept, Action onDecline)
        {
            backButton.Hide();
            dialog.PromptToConnect(p2Name, onAccept, onDecline);
        }

        public void TimedOutAccepting(string p2Name, Action oc)
        {
            backButton.Hide();
            dialog.TimedOutAccepting(p2Name, oc);
        }

        public void TimedOutHandshaking(string p2Name, Action oc)
        {
            backButton.Hide();
            dialog.TimedOutHandshaking(p2Name, oc);
        }

        public void TimedOutWaitingForP2ToAccept(string p2Name, Action oc)
        {
            backButton.Hide();
            dialog.TimedOutWaitingForP2ToAccept(p2Name, oc);
        }

        public void UpdateMatchMakingCard()
        {
            mmCard.Update();
        }

        public void WaitingForP2ToAccept(string p2Name, Action onCloseRequested)
        {
            backButton.Hide();
            dialog.WaitingForP2ToAccept(p2Name, onCloseRequested);
        }

        protected override void OnDisplay(Action oc)
        {
            backButton.SetClickListener(presenter.BackRequested);
            mmCard.Spinner.Start();
            p1Card.Kuto.Idle();

            // Both cards slide from their starting spots to either side of versusCenter, tilting
            // to -5 and 5 degrees.
            AnimateCard(p1Card, versusCenter.x - (float)(SX)152f, -5);
            AnimateCard(mmCard, versusCenter.x + (float)(SX)220f, 5);

            // Only when the versus fade completes does the presenter learn the screen is
            // displayed, input come back and the caller's oc run.
            versus.FadeTo(1,
                0.3f,
                iTween.EaseType.linear,
                null,
                true,
                iTween.LoopType.none,
                null,
                0.1f,
                null,
                ()=>
                {
                    presenter.OnDisplayed();
                    EnableInput();
                    oc();
                });

            Sfx.Effects.CardsMatchmaking().Play(0.1f);
            TickerUnity.Push(translations.Discovering.Text, null);
        }

        protected override void OnDispose()
        {
            backButton.ClearClickListener();
            vm.DisposeIfNotNull();
            instance.DisposeIfNotNull();
            dialog.DisposeIfNotNull();
            material.ReleaseIfNotNull();
        }

        protected override void OnPrepare()
        {
            // Everything built here starts off-screen until OnDisplay animates it; the overlay
            // group sits one above this view's ZOrder.
            material = new Materialis(
                Shaders.AlphaSelfIllumAlphaCombine,
                Textures.Atlases.PauseScreenEventDetails).Retain();

            instance = new OverlayGroup("Lobby", null, null, null, null, ZOrder + 1);

            // Centre of the versus graphic, offset from the screen middle; every card uses
            // versusCenter.y plus the same offset as its row.
            versusCenter = new Point(YScreen.width/2f - (float)(SX)45f,
                YScreen.height/2f - (float)(SY)50f);

            versus = instance.AddGraphic(material.Material,
                PauseScreenEventDetailsAtlas.Vs,
                versusCenter,
                null,
                default(Vector3),
                11,
                0,
                "vs");

            // The local card waits one screen width to the left, rotated -90 degrees, with its
            // Kuto stopped until OnDisplay sets it idling.
            p1Card.Position = new Vector3(-YScreen.width, versusCenter.y + (float)(SY)45f, 5);
            p1Card.SetLocalScale(0.8f, 0.8f, 0.8f);
            p1Card.SetRotationZ(-90);

            p1Card.Kuto.Stop();

            mmCard = CreateMatchMakingCard();
            dialog = new LocalLobbyDialog(translations);
        }

        private void AnimateOutWhenPaired(Action oc)
        {
            DisableInput();

            AnimateCard(p1Card, -YScreen.width, 0);
            // Only the second card's move carries oc, so the chain ends when that 0.8-second slide
            // finishes; the sound waits for the versus graphic's 0.3-second drop.
            AnimateCard(p2Card, YScreen.width*2, 0, onComplete: oc);
            versus.MoveTo(null, iTween.EaseType.easeInQuad, null, null, 0.3f, null, -YScreen.height, null, iTween.LoopType.none,
                ()=>
                {
                    Sfx.Effects.OptionsOverlayClose().Play();
                },
                null);
        }

        private static void AnimateCard(IOverlay card, float xPos, float zRot, float duration = 0.8f, Action onComplete = null, Action onStart = null)
        {
            // Rotation and horizontal move share duration and easing; only x changes, and
            // onComplete and onStart fire from the move, not the rotation.
            card.RotateTo(null, iTween.EaseType.easeOutQuad, null, iTween.LoopType.none, duration, null, null, null, zRot, null);

            card.MoveTo(null,
                iTween.EaseType.easeOutQuad,
                true,
                null,
                duration,
                xPos,
                null,
                null,
                iTween.LoopType.none,
                onComplete,
                onStart);
        }

        private MatchMakingCard CreateMatchMakingCard()
        {
            var cardData = vm.MatchMakingCard;
            var card = MatchMakingCard.Create(presenter.ConnectionRequested,
                cardData,"MatchMakingCard",
                new Point(YScreen.width * 2, versusCenter.y + (float)(SY)45f),
                instance);
            card.SetLocalScale(0.8f, 0.8f, 0.8f);
            card.SetRotationZ(90);

            return card;
        }

        private IPlayerCard CreatePlayerCard(CardSide side, Point pos, PlayerCardData data, float zRot)
        {
            var cardName = "{0} Card ".Fill(data.Name);
            var parent = instance;


            var card = PlayerCard.Create(data, cardName, pos, parent, 6, side);
            card.SetLocalScale(0.8f, 0.8f, 0.8f);
            card.SetRotationZ(zRot);
            return card;
        }

        private void AnimateInWhenPaired(Action onComplete)
        {
            // The pairing dialog disposes itself once its exit animation finishes.
            dialog.AnimateOut(dialog.Dispose);

            p1Card.Kuto.Idle();
            p2Card.Kuto.IdleWithOffset();

            // The second card lands at versusCenter.x plus 220, mirroring where the matchmaking
            // card sat.
            AnimateCard(p2Card, versusCenter.x + (float)(SY)220f, 5);
            Sfx.Effects.MatchupConfirmed().Play();

            mmCard.StopFlasherAndRemoveBradleyTexts();
            // The matchmaking card fades rather than leaving; its fade completion is what lets the
            // chain go on to the one-second wait.
            mmCard.FadeTo(0.3f,
                null,
                iTween.EaseType.linear,
                null,
                true,
                iTween.LoopType.none,
                null,
                0.4f,
                null,
                onComplete);
        }
    }
}
