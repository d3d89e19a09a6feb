/*
 * Drives the lobby screen for an IAndroidMultiplayer model. The constructor makes this menu the
 * model's LobbyView. FirstScreenSetup creates the stage, the versus badge, the options card and
 * the help center, so the other members need it to have run. Entry puts the player card left of
 * centre and the options card right of it, either at once or with slides, and AnimateOut sends
 * them off screen. The On methods forward to HelpCenter dialogues whose close hides the help
 * center before the caller's callback runs. The Show status methods block input and put the
 * options card into its busy state until ResetLobby or Resume re-enables input.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed partial class MultiplayerMenu : Screen<IAndroidMultiplayer>, IOnlineLobby, IMultiplayerScreen, ILobbyView, IBackNavigable, IScreenLifecycle, IDisposable
    {
        private readonly BackButton backButton;
        private readonly IPlayerCard playerCard;
        private readonly LobbyTranslations translations;
        private readonly MultiplayerSession multiplayerSession;
        
        /// <summary>
        /// This field and the other view fields below are null until FirstScreenSetup creates them.
        /// </summary>
        private HelpCenter helpCenter;
        private IElement stage;
        private IImage versusImage;
        private LobbyOptionsCard card;
        private IPlayerCard opponentCard;
        private ImageElement versusBadge;
        /// <summary>
        /// Set in FirstScreenSetup to half the screen size minus 45 horizontal and 50 vertical
        /// units. It anchors the versus badge and both card slots.
        /// </summary>
        private Position center;

        public MultiplayerMenu (MultiplayerSession multiplayerSession, IAndroidMultiplayer multiplayer, LobbyTranslations translations, BackButton backButton, IPlayerCard playerCard)
            : base (multiplayer)
        {
            this.multiplayerSession = multiplayerSession;
            this.translations = translations;
            this.backButton = backButton;
            this.playerCard = playerCard;
            
            multiplayer.LobbyView = this;
        }

        /// <summary>
        /// Starts a rotation and a move together, both with length 0.4 and easeOutQuad. onComplete
        /// is attached only to the move.
        /// </summary>
        private static void SlideTo (IWidget element, float x, float rotation, Action onComplete = null)
        {
            Tweens.RotateTo ((IElement)element,
                null,
                iTween.EaseType.easeOutQuad,
                null,
                iTween.LoopType.none,
                0.4f,
                null,
                null,
                null,
                rotation,
                null);
            
            WidgetExtensions.MoveTo (element,
                null,
                iTween.EaseType.easeOutQuad,
                true,
                null,
                0.4f,
                x,
                null,
                null,
                iTween.LoopType.none,
                onComplete,
                null);
        }

        /// <summary>
        /// The back button hides at once. The card animation starts after the help center's hide
        /// step, and onClosed is passed on to AnimateOut.
        /// </summary>
        public void Close (Action onClosed = null)
        {
            backButton.Hide ();
            Sequence.StartWith (helpCenter.Hide)
                .Then (() => AnimateOut (onClosed))
                .Run (null);
        }

        /// <summary>
        /// Undoes the Show status states: input and the back button come back, the options reappear
        /// with the spinner stopped, and the status text is hidden.
        /// </summary>
        public void ResetLobby ()
        {
            EnableInput ();
            backButton.Restore ();
            card.ShowParams ();
            card.HideStatus ();
        }

        /// <summary>
        /// Closing the dialogue first hides the help center, which also unblocks screen input, and
        /// only then runs onClosed.
        /// </summary>
        public void OnConnectionLost (Action onClosed)
        {
            helpCenter.ShowConnectionLost (() => helpCenter.Hide (onClosed));
        }

        public void OnOpponentLeft (Action onClosed)
        {
            helpCenter.ShowOpponentLeft (() => helpCenter.Hide (onClosed));
        }

        public void OnInviteDeclined (string playerName, Action onClosed)
        {
            // Unlike the connection-lost, opponent-left and timed-out cases, this and the other
            // invite and Bluetooth dialogues disable input first. Input stays disabled after close
            // until ResetLobby or Resume.
            DisableInput ();
            helpCenter.ShowInviteDeclined (playerName, () => helpCenter.Hide (onClosed));
        }

        public void OnMatchTimedOut (Action onClosed)
        {
            helpCenter.ShowMatchTimedOut (() => helpCenter.Hide (onClosed));
        }

        public void OnBluetoothOff (Action onClosed)
        {
            DisableInput ();
            helpCenter.ShowBluetoothOff (() => helpCenter.Hide (onClosed));
        }

        /// <summary>
        /// Accepting re-enables input and calls onAccepted straight away without hiding the help
        /// center. Declining hides the help center first and then runs onDeclined, leaving input
        /// disabled.
        /// </summary>
        public void OnInvitationReceived (string playerName, Action onAccepted, Action onDeclined)
        {
            DisableInput ();
            helpCenter.ShowInvitation (playerName,
                () => {
                    EnableInput ();
                    onAccepted.Invoke ();
                },
                () => helpCenter.Hide (onDeclined));
        }

        public void OnInviteSent (string playerName, Action onClosed)
        {
            DisableInput ();
            helpCenter.ShowInviteSent (playerName, () => helpCenter.Hide (onClosed));
        }

        /// <summary>
        /// Places everything at the end state AnimateFromHalt tweens to: the player card at
        /// center.X - 152 turned -5, the options card at center.X + 220 turned 5, and the badge
        /// opaque. It reports Model.OnShown instead of OnTransitionFinished, calls onShown
        /// synchronously and leaves input disabled.
        /// </summary>
        public void ShowWithoutAnimation (Action onShown)
        {
            DisableInput ();
            FirstScreenSetup ();
            ElementExtensions.RotateZ (playerCard, -5f);
            ElementExtensions.RotateZ (card, 5f);
            ((IElement)playerCard).X = center.X - (float)(HorizontalUnit)152f;
            ((IVisual)card).X = center.X + (float)(HorizontalUnit)220f;
            Tweens.SetAlpha (versusBadge, 1f, false);
            playerCard.Info.Collapse ();
            Model.OnShown ();
            onShown.Invoke ();
        }

        /// <summary>
        /// Only the status text changes: the options stay visible and input is not disabled.
        /// </summary>
        public void ShowSearching ()
        {
            card.SetStatus (translations.Searching.Text);
            backButton.Reset (null);
        }

        public void OnUnsupported (Action onClosed)
        {
            helpCenter.ShowUnsupported (() => helpCenter.Hide (onClosed));
        }

        /// <summary>
        /// This and the two methods after it share one pattern: input off, the options card in its
        /// busy state, and a status text from the translations.
        /// </summary>
        public void ShowConnecting ()
        {
            DisableInput ();
            card.HideParams ();
            card.SetStatus (translations.Connecting.Text);
        }

        public void ShowWaitingForOpponent ()
        {
            DisableInput ();
            card.HideParams ();
            card.SetStatus (translations.WaitingForOpponent.Text);
        }

        public void ShowStartingMatch ()
        {
            DisableInput ();
            card.HideParams ();
            card.SetStatus (translations.StartingMatch.Text);
        }

        public void Resume ()
        {
            EnableInput ();
        }
        
        /// <summary>
        /// Uses the fields FirstScreenSetup creates. Both cards slide to their slots. Input comes
        /// back only when the badge fade completes, after the model is told the transition finished
        /// and just before onShown.
        /// </summary>
        protected override void AnimateFromHalt (Action onShown)
        {
            DisableInput ();
            playerCard.Info.Collapse ();
            SlideTo (playerCard, center.X - (float)(HorizontalUnit)152f, -5f, null);
            SlideTo (card, center.X + (float)(HorizontalUnit)220f, 5f, null);
            
            Tweens.FadeTo (versusBadge,
                1f,
                0.3f,
                iTween.EaseType.linear,
                null,
                true,
                iTween.LoopType.none,
                null,
                0.1f,
                null,
                () => {
                    Model.OnTransitionFinished ();
                    EnableInput ();
                    onShown.Invoke ();
                });
            
            // From here the back button routes to OnBackPressed.
            backButton.Show (OnBackPressed);
            Sounds.FrontEnd.Transition().Play(0.1f);
        }

        /// <summary>
        /// Lobby assets are loaded before the versus sprite is registered from them. The stage sits
        /// one depth step above this screen.
        /// </summary>
        protected override void FirstScreenSetup ()
        {
            LobbyAssets.Load ();
            versusImage = new ImageSprite (Assets.Atlases.Player, Assets.Entries.Lobby.Versus, null).Register ();
            stage = new Window ("Lobby", null, null, null, null, Depth + 1f);
            center = new Position (
                ScreenSize.Width / 2f - (float)(HorizontalUnit)45f,
                ScreenSize.Height / 2f - (float)(VerticalUnit)50f);
            
            versusBadge = WidgetFactory.Image (stage, ImageStyles.Sprite, versusImage.Material, center, null, "vs", 11f, null, 0f);
            
            ((IElement)playerCard).Position = new Vector3 ((float)(-ScreenSize.Width), center.Y + (float)(VerticalUnit)45f, 5f);
            ElementExtensions.Scale (playerCard, 0.8f, 0.8f, 1f);
            ElementExtensions.RotateZ (playerCard, -90f);
            playerCard.Info.Prepare ();
            
            card = CreateLobbyCard ();
            helpCenter = new HelpCenter (translations);
        }

        /// <summary>
        /// The player card leaves to -ScreenSize.Width, the options card to twice the width, and
        /// the badge drops to -ScreenSize.Height. onHidden waits only for the options card's slide.
        /// </summary>
        private void AnimateOut (Action onHidden)
        {
            DisableInput ();
            SlideTo (playerCard, -ScreenSize.Width, 0f, null);
            SlideTo (card, ScreenSize.Width * 2, 0f, onHidden);
            WidgetExtensions.MoveTo (versusBadge,
                null,
                iTween.EaseType.easeInQuad,
                null,
                null,
                0.3f,
                null,
                (float)(-ScreenSize.Height),
                null,
                iTween.LoopType.none,
                null,
                null);
            Sounds.FrontEnd.BackPressed().Play(0f);
        }

        /// <summary>
        /// Same as AnimateOut but for the opponent's card. The back sound plays when the badge move
        /// completes, not at the start.
        /// </summary>
        private void AnimateOpponentOut (Action onHidden)
        {
            DisableInput ();
            SlideTo (playerCard, -ScreenSize.Width, 0f, null);
            SlideTo (opponentCard, ScreenSize.Width * 2, 0f, onHidden);
            WidgetExtensions.MoveTo (versusBadge,
                null,
                iTween.EaseType.easeInQuad,
                null,
                null,
                0.3f,
                null,
                (float)(-ScreenSize.Height),
                null,
                iTween.LoopType.none,
                () => Sounds.FrontEnd.BackPressed().Play(0f),
                null);
        }

        private IPlayerCard CreatePlayerCard (CardSide side, Position position, Player player, float rotation)
        {
            // The element name is the player's name followed by " Card ", for example "P1 Card ".
            // The trailing space is kept.
            var name = StringFormat.Format ("{0} Card ", new object[] { player.Name });
            var playerCardElement = PlayerCards.Create (player, name, position, stage, 5f, side);
            ElementExtensions.Scale (playerCardElement, 0.8f, 0.8f, 1f);
            ElementExtensions.RotateZ (playerCardElement, rotation);
            return playerCardElement;
        }

        private void ShowOpponentCard (Action onShown)
        {
            // The help center is disposed once its hide has finished.
            helpCenter.Hide (helpCenter.Dispose);
            playerCard.Info.Collapse ();
            // The opponent card slides into the right-hand slot, and its info expands when the
            // slide ends.
            SlideTo (opponentCard, center.X + (float)(VerticalUnit)220f, 5f, ExpandOpponentInfo);
            Sounds.FrontEnd.CardSlide().Play(0.1f);
            // The options card fades to 0.3, and onShown runs when that fade ends, independent of
            // the opponent slide.
            Tweens.FadeTo (card,
                0.3f,
                null,
                iTween.EaseType.linear,
                null,
                true,
                iTween.LoopType.none,
                null,
                0.4f,
                null,
                onShown);
        }

        private void ExpandOpponentInfo ()
        {
            opponentCard.Info.Expand ();
        }

        private void OnBackPressed ()
        {
            // Input is disabled before the model handles back, so no further taps arrive while it
            // responds.
            DisableInput ();
            Model.OnBackPressed ();
        }
    }
}
