/*
 * Runs the end-of-round results screen for a two-player match: panels slide in, both players'
 * score rows are revealed and counted up, and reward badges are played, after which exit, rematch,
 * continue or disconnection popups can be shown. The controller builds every element in
 * CreateInterface, parenting most of them to the red panel so that they move with it. OnShow
 * slides the panels in, and the red panel's arrival starts ProgressSequence, which drives a
 * ProgressColumn per player and the RewardBadges animations. The remaining public methods react to
 * session events by locking or unlocking input and showing or hiding controls.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
  /// <summary>
  /// Hooks into its view, builds the results panel, and answers match-session events with
  /// animations, sounds and popups.
  /// </summary>
  public sealed class MultiplayerRoundResultsController : UiController<IMultiplayerRoundResultsView>, ISceneModule, IRoundResultsController, IMessenger, IPresenter, IDisposable
  {
    /// <summary>
    /// Factory for the lost-connection, opponent-quit and disconnect-confirm popups that
    /// StatusPopups creates.
    /// </summary>
    readonly IMultiplayerStatusViews _statusViews;
    /// <summary>
    /// Gets parented to the red panel once that panel exists in CreateInterface.
    /// </summary>
    readonly IPanelLayer _panelRedLayer;
    readonly MultiplayerResultsTexts _texts;
    readonly MultiplayerRoundResults _results;

    /// <summary>
    /// Built only after the player cards exist, because its constructor reads both card fields
    /// through the owner.
    /// </summary>
    ProgressSequence _progressSequence;
    UiButton _continueButton;
    StatusPopups _statusPopups;
    UiElement _header;
    /// <summary>
    /// Started by LuckyDipReward.Create and stopped in SkinRewardAnimation.RollSkin, so a single
    /// roll sound covers both reward steps.
    /// </summary>
    SoundHandle _rollSound;
    SoundHandle _revealSound;
    SoundHandle _newItemSound;
    UiLabel _panelLabel;
    Material _panelMaterial;
    PlayerCard _localPlayer;
    PlayerCard _remotePlayer;
    RedBlackStrip _panelRed;
    UiButton _rematchButton;
    /// <summary>
    /// Looping counter sound that plays only while a ProgressColumn tweens its total and stops when
    /// the tween completes.
    /// </summary>
    SoundHandle _countSound;
    ExitStrip _bottomBar;
    VoiceChatWidget _voiceChat;

    public MultiplayerRoundResultsController(MultiplayerRoundResults results, IMultiplayerRoundResultsView view, MultiplayerResultsTexts texts, IMultiplayerStatusViews statusViews, IPanelLayer panelRedLayer) : base(view)
    {
      _results = results;
      _texts = texts;
      _statusViews = statusViews;
      _panelRedLayer = panelRedLayer;
      // The back-reference is set before Initialize so the view can reach the controller during
      // set-up.
      view.roundResultsController = this;

      Initialize();
    }

    /// <summary>
    /// Reverses OnShow: the label slides above the screen and the red panel drops below it, and the
    /// caller's callback rides on the label tween, which has the same 0.4 duration as the panel
    /// tween.
    /// </summary>
    public void HideResults(Action callback)
    {
      // Input stays locked here, because nothing in this method unlocks it again.
      LockInput();
      Tweener.MoveTo(_panelLabel, null, iTween.EaseType.easeOutQuad, null, null, 0.4f, null, -(float)(ScaledY)100f, null, iTween.LoopType.none, callback, null);
      Tweener.MoveTo(_panelRed, null, iTween.EaseType.easeOutQuad, null, null, 0.4f, null, VirtualScreen.Height + (float)(ScaledY)50f, null, iTween.LoopType.none, null, null);
      _bottomBar.Hide();
      _rematchButton.FadeOut(0f, 0.4f);
      _voiceChat.HideAnimated(0.3f);
      UiSounds.Match.PanelOut().Play(0f);
    }

    /// <summary>
    /// Creates a fresh continue button, with input locked until its fade-in finishes, and plays the
    /// opponent card's ready animation.
    /// </summary>
    public void ShowContinue(Action continueCallback)
    {
      LockInput();
      _continueButton = UiButton.CreateContinue(continueCallback, (float)(ScaledY)10f, null, null, 10f);
      _continueButton.FadeIn(0f, 0.4f, true, UnlockInput);
      _remotePlayer.AnimationView.PlayReady();
      _voiceChat.HideAnimated(0.3f);
    }

    /// <summary>
    /// Hides the exit controls before the popup appears; StatusPopups.ShowLostConnection unlocks
    /// input once the popup has been presented.
    /// </summary>
    public void ShowLostConnection(OutcomeReason outcomeReason, Action acceptCallback)
    {
      LockInput();
      _bottomBar.Hide();
      _rematchButton.FadeOut(0f, 0.4f);
      _statusPopups.ShowLostConnection(outcomeReason, acceptCallback);
      _voiceChat.HideAnimated(0.3f);
    }

    public void PlayAlert()
    {
      UiSounds.Match.Alert().Play(0f);
    }

    /// <summary>
    /// Mirrors ShowLostConnection, except that it shows the opponent-quit popup with the caller's
    /// reason text.
    /// </summary>
    public void ShowOpponentQuit(string reason, Action acceptCallback)
    {
      LockInput();
      _rematchButton.FadeOut(0f, 0.4f);
      _bottomBar.Hide();
      _statusPopups.ShowOpponentQuit(reason, acceptCallback);
      _voiceChat.HideAnimated(0.3f);
    }

    /// <summary>
    /// Sets the local card's strength and plays the score sound; the victory animation only plays
    /// when the results mark the local player as the winner.
    /// </summary>
    public void IncrementPlayerScore(ushort value)
    {
      _localPlayer.SetStrength(value);
      UiSounds.Match.ScoreUp().Play(0f);
      if (_results.IsLocalWinner)
        _localPlayer.AnimationView.PlayVictory();
    }

    /// <summary>
    /// Only the displayed strength changes for the opponent, with no sound or animation.
    /// </summary>
    public void IncrementOpponentScore(ushort value)
    {
      _remotePlayer.SetStrength(value);
    }

    /// <summary>
    /// Unlocks input and brings back the exit strip and rematch button that the hide and popup
    /// paths removed.
    /// </summary>
    public void ShowExitOptions()
    {
      UnlockInput();
      _bottomBar.Show(null);
      _rematchButton.FadeIn(0f, 0.4f, true, null);
    }

    public void ShowOpponentRematchRequest()
    {
      UiSounds.Social.Request().Play(0f);
      _remotePlayer.AnimationView.PlayRequest();
    }

    /// <summary>
    /// Once the local player asks for a rematch, the rematch button fades and input stays locked so
    /// the request can't be sent again from here.
    /// </summary>
    public void ShowPlayerRematchRequest()
    {
      UiSounds.Social.Request().Play(0f);
      LockInput();
      _rematchButton.FadeOut(0f, 0.4f);
      _localPlayer.AnimationView.PlayRequest();
    }

    /// <summary>
    /// Panels start off-screen, as positioned at the end of CreateInterface, and tween into place
    /// over 0.4 s. The red panel's arrival starts the progress sequence, passing
    /// Session.OnResultsShown as its final callback, while the caller's callback is tied to the
    /// label tween.
    /// </summary>
    protected override void OnShow(Action callback)
    {
      Tweener.MoveTo(_panelLabel, null, iTween.EaseType.easeOutQuad, null, null, 0.4f, null, (float)(ScaledAspect)80f, null, iTween.LoopType.none, callback, null);
      Tweener.MoveTo(_panelRed, null, iTween.EaseType.easeOutQuad, null, null, 0.4f, null, (float)(ScaledAspect)133f, null, iTween.LoopType.none, () => _progressSequence.Play(Session.OnResultsShown), null);
      // The timer waits 0.4 s so the voice chat fades in after the panels have settled.
      Timers.After(0.4f).Do(() => _voiceChat.ShowAnimated(0.3f));
      // The abandoned animation is started right away, and ProgressSequence.PlayRemoteOutcome
      // later skips Abandoned so it isn't overwritten.
      _progressSequence.ShowAbandonedOpponent();
      UiSounds.Match.PanelIn().Play(0f);
      UiTools.Instance.EnablePushers();
    }

    protected override void ReleaseReferences()
    {
      Disposables.Release(_panelRedLayer);
      Disposables.Release(_header);
      Disposables.Release(_statusPopups);
      Disposables.Release(_progressSequence);
      Disposables.Release(_bottomBar);
      Disposables.Release(_continueButton);
      Disposables.Release(_countSound);
      Disposables.Release(_rollSound);
      Disposables.Release(_newItemSound);
      Disposables.Release(_revealSound);
    }

    /// <summary>
    /// Order matters in this method. The red panel must exist before the player cards, result rows
    /// and badges that are parented to it. The cards must exist before ProgressSequence, whose
    /// constructor reads them. The sounds are created here so that the nested animations can reuse
    /// them.
    /// </summary>
    protected override void CreateInterface()
    {
      // Root group drawn one step above the controller's own render order; the label, red panel,
      // voice chat and exit strip hang off it.
      _header = new UiGroup("MultiplayerMatchResults", null, default(UiOrigin), null, null, renderOrder + 1f);

      _panelLabel = UiLabel.Create(_texts.Title.Message, _texts.Title.Message, LabelStyles.Title, null, (float)(Scaled)132f, _header, new Point(487f, 60f), null, 10f + UiLabel.DepthStep(0.1f), null, null, null, (float)(Scaled)900f, null, LabelPivot.BottomCenter, LabelOverflow.Wrap, LabelEffect.Shadow, 13f, null, null, (float)(Scaled)5.28f, null, null, null, null, null, null, false);
      _panelMaterial = new Material(Shaders.Unlit) { mainTexture = Assets.Textures.Results.Panel.Texture };
      // The panel material uses the results panel texture on the unlit shader, and the strip is
      // created from that material.
      _panelRed = Widgets.CreateRedBlackStrip(_header, 0.3f, false, 11, 13, new Point(291f, 133f), 2f, null, _panelMaterial, "Horizontal Red Black Panel");
      _panelRedLayer.SetParentLayer(_panelRed);

      // The exit strip wires leaving to Session.Leave and the opponent entry to the profile view;
      // its second action does nothing.
      _bottomBar = ExitStrips.Create(_texts.ExitToMenu.Message, 15, 10, (float)(Scaled)310f, Session.Opponent, () => Session.Leave(), () => { }, Session.ShowOpponentProfile, (float)(ScaledY)10f, null, 6f);
      _rematchButton = UiButton.Create(Session.RequestRematch, _texts.Rematch.Message, null, null, null, (float)(ScaledY)10f, null, 7f);

      _countSound = UiSounds.Match.Counter(true);
      _rollSound = UiSounds.Match.Roll();
      _newItemSound = UiSounds.Match.NewItem();
      _revealSound = UiSounds.Match.ItemReveal();

      CreatePlayerCards();

      _progressSequence = new ProgressSequence(this, _results.LocalProgress, _results.RemoteProgress);
      _statusPopups = new StatusPopups(this);

      _voiceChat = Game.Module<UiWidgetService>().TempWidgets.CreateVoiceChat(_header, Session.VoiceChat.Channel);
      // Pinned near the top-right corner, 122 scaled units in from the right edge, and kept
      // invisible at alpha 0 until OnShow fades it in.
      _voiceChat.position = new Position(VirtualScreen.Width - (float)(Scaled)122f, (float)(ScaledY)10f);
      ElementTransforms.SetRenderOrder(_voiceChat, 6f);
      ElementTweens.SetAlpha(_voiceChat, 0f, true);

      // Off-screen starting positions: the panel sits 100 units below the bottom edge and the
      // label 120 units above the top, which OnShow then tweens into view.
      _panelRed.localPositionY = VirtualScreen.Height + (float)(ScaledY)100f;
      _panelLabel.localPositionY = -(float)(ScaledY)120f;
    }

    void CreatePlayerCards()
    {
      _localPlayer = CreatePlayerCard(_results.LocalCard, new Point(-121f, 213f), -5f, CardSide.Left);
      _remotePlayer = CreatePlayerCard(_results.RemoteCard, new Point(490f, 210f), 5f, CardSide.Right);
    }

    /// <summary>
    /// Each card is parented to the red panel, so it slides with it, scaled to 76% and given the
    /// caller's depth; the card's name ends with the description's side.
    /// </summary>
    PlayerCard CreatePlayerCard(PlayerCardDescription description, Position position, float depth, CardSide side)
    {
      var card = PlayerCards.Create(description, "Player Card " + description.Side, position, _panelRed, 0f, side);
      ElementTransforms.SetScale(card, 0.76f, 0.76f, 1f);
      ElementTransforms.SetDepth(card, depth);
      ElementTransforms.SetRenderOrder(card, 2f);
      return card;
    }

    /// <summary>
    /// Runs the scripted reveal for both players in lockstep, using one ProgressColumn per side
    /// plus the shared reward badges.
    /// </summary>
    sealed class ProgressSequence : IDisposable
    {
      readonly RewardBadges _badges;
      readonly ProgressColumn _localColumn;
      readonly RoundProgress _localProgress;
      readonly ProgressColumn _remoteColumn;
      readonly RoundProgress _remoteProgress;
      readonly MultiplayerRoundResultsController _owner;

      public ProgressSequence(MultiplayerRoundResultsController owner, RoundProgress localProgress, RoundProgress remoteProgress)
      {
        _owner = owner;
        _localProgress = localProgress;
        _remoteProgress = remoteProgress;
        // The rows are built here just to hand their left and right label arrays to the columns;
        // the local column takes the left labels and the remote column the right.
        var rows = new ResultRows(owner);
        _badges = new RewardBadges(owner);
        _localColumn = new ProgressColumn(owner, rows.LeftLabels, owner._localPlayer, _badges.LocalPrestige, localProgress);
        _remoteColumn = new ProgressColumn(owner, rows.RightLabels, owner._remotePlayer, _badges.RemotePrestige, remoteProgress);
      }

      /// <summary>
      /// Outcome animations start at once. After a 2 s delay the three rows are revealed in pairs,
      /// 0.5 s apart, then both totals count up. Then final points are applied, the prestige badges
      /// are removed, the lucky dips play and are disposed after 1 s, and the skin rewards play
      /// before the callback runs.
      /// </summary>
      public void Play(Action callback)
      {
        PlayOutcome(_owner._localPlayer.AnimationView, _owner._results.LocalOutcome);
        PlayRemoteOutcome(_owner._remotePlayer.AnimationView, _owner._results.RemoteOutcome);

        // Each Action<Action> step receives a completion callback, and the sequence moves to the
        // next step through it.
        Sequence.Delay(2f)
          .Parallel(new Action<Action>[] { _localColumn.RevealFirstRow, _remoteColumn.RevealFirstRow }).Wait(0.5f)
          .Parallel(new Action<Action>[] { _localColumn.RevealSecondRow, _remoteColumn.RevealSecondRow }).Wait(0.5f)
          .Parallel(new Action<Action>[] { _localColumn.RevealThirdRow, _remoteColumn.RevealThirdRow }).Wait(0.5f)
          .Parallel(new Action<Action>[] { _localColumn.CountTotal, _remoteColumn.CountTotal })
          .Then(ApplyFinalPoints).Wait(0.1f).Then(RemovePrestige)
          .Parallel(new Action<Action>[] { _badges.LocalLuckyDip.Play, _badges.RemoteLuckyDip.Play }).Wait(1f)
          .Then(DisposeLuckyDips)
          .Parallel(new Action<Action>[] { _badges.LocalSkin.Play, _badges.RemoteSkin.Play })
          .Then(callback)
          .Run(null);
      }

      /// <summary>
      /// Only the remote side is checked, so an abandoning opponent shows its abandoned animation
      /// for the whole screen.
      /// </summary>
      public void ShowAbandonedOpponent()
      {
        if (_owner._results.RemoteOutcome == RoundOutcome.Abandoned)
          _owner._remotePlayer.AnimationView.PlayAbandoned();
      }

      public void Dispose()
      {
        _localColumn.Dispose();
        _remoteColumn.Dispose();
        _badges.Dispose();
      }

      /// <summary>
      /// Abandoned, Lost, LostOnTime and Disconnected all play defeat; Won and WonOnTime play
      /// victory; any other outcome plays idle.
      /// </summary>
      void PlayOutcome(PlayerCardAnimation animation, RoundOutcome outcome)
      {
        switch (outcome)
        {
          case RoundOutcome.Abandoned:
            animation.PlayDefeat();
            return;
          case RoundOutcome.Lost:
          case RoundOutcome.LostOnTime:
          case RoundOutcome.Disconnected:
            animation.PlayDefeat();
            return;
          case RoundOutcome.Won:
          case RoundOutcome.WonOnTime:
            animation.PlayVictory();
            return;
          default:
            animation.PlayIdle();
            return;
        }
      }

      /// <summary>
      /// Abandoned is skipped for the remote card so that the animation started by
      /// ShowAbandonedOpponent keeps playing.
      /// </summary>
      void PlayRemoteOutcome(PlayerCardAnimation animation, RoundOutcome outcome)
      {
        if (outcome != RoundOutcome.Abandoned)
          PlayOutcome(animation, outcome);
      }

      void DisposeLuckyDips()
      {
        _badges.LocalLuckyDip.Dispose();
        _badges.RemoteLuckyDip.Dispose();
      }

      /// <summary>
      /// PrestigeBadge.Remove only disposes badges built with rewards, so a badge without rewards
      /// stays visible.
      /// </summary>
      void RemovePrestige()
      {
        _badges.LocalPrestige.Remove();
        _badges.RemotePrestige.Remove();
      }

      void ApplyFinalPoints()
      {
        _owner._localPlayer.Points = _localProgress.FinalPoints;
        _owner._remotePlayer.Points = _remoteProgress.FinalPoints;
      }

      /// <summary>
      /// Holds one player's side of the table: labels 0 to 2 are the row values and label 3 is the
      /// total, in the order ResultRows builds them.
      /// </summary>
      sealed class ProgressColumn : IDisposable
      {
        readonly UiLabel[] _labels;
        readonly PlayerCard _card;
        readonly PrestigeBadge _prestige;
        readonly MultiplayerRoundResultsController _owner;
        readonly RoundProgress _progress;

        public ProgressColumn(MultiplayerRoundResultsController owner, UiLabel[] labels, PlayerCard card, PrestigeBadge prestige, RoundProgress progress)
        {
          _owner = owner;
          _labels = labels;
          _card = card;
          _prestige = prestige;
          _progress = progress;
        }

        /// <summary>
        /// Each reveal makes the label transparent, sets its text, fades it in over 0.2 s and
        /// passes the callback on as the fade's completion.
        /// </summary>
        public void RevealFirstRow(Action callback)
        {
          ElementTweens.SetAlpha(_labels[0], 0f, false);
          _labels[0].text = _progress.FirstRow.Text;
          ElementTweens.FadeTo(_labels[0], 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.2f, null, callback);
          UiSounds.Match.RowReveal().Play(0f);
        }

        public void RevealSecondRow(Action callback)
        {
          ElementTweens.SetAlpha(_labels[1], 0f, false);
          _labels[1].text = _progress.SecondRow.Text;
          ElementTweens.FadeTo(_labels[1], 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.2f, null, callback);
          UiSounds.Match.RowReveal().Play(0f);
        }

        public void RevealThirdRow(Action callback)
        {
          ElementTweens.SetAlpha(_labels[2], 0f, false);
          _labels[2].text = _progress.ThirdRow.Text;
          ElementTweens.FadeTo(_labels[2], 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.2f, null, callback);
          UiSounds.Match.RowReveal().Play(0f);
        }

        /// <summary>
        /// When there is nothing to count up (From is at or above To), the final values are set
        /// straight away and the callback runs without the counter sound or the prestige animation.
        /// Otherwise each tween tick goes to OnTotalUpdated. For example, with BasePoints 1000 and
        /// Total from 120 to 300, the card ends at 1300 and the label at 300.
        /// </summary>
        public void CountTotal(Action callback)
        {
          if (_progress.Total.From >= _progress.Total.To)
          {
            SetPoints(_progress.BasePoints + _progress.Total.To);
            SetTotalText(_progress.Total.To);
            callback();
            return;
          }

          _owner._countSound.Play(0f);
          // On completion the exact target is written again, so the final display doesn't depend
          // on the last tween tick landing on To.
          ElementTweens.ValueTo(_labels[3], _progress.Total.From, _progress.Total.To, OnTotalUpdated, () =>
          {
            SetPoints(_progress.BasePoints + _progress.Total.To);
            SetTotalText(_progress.Total.To);
            AnimatePrestige(callback);
            _owner._countSound.Stop();
          }, null, null, null, iTween.EaseType.linear, null);
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// A throwaway node exists only to drive a tween from 8 down to 0 through SetPrestigeFill;
        /// the node is disposed before the callback runs.
        /// </summary>
        void AnimatePrestige(Action callback)
        {
          var temporary = new UiNode("EmptyInstance", null, null);
          ElementTweens.ValueTo(temporary, 8f, 0f, OnPrestigeUpdated, () =>
          {
            temporary.Dispose();
            callback();
          }, null, 0.1f, null, iTween.EaseType.linear, null);
        }

        void SetPrestigeFill(float value)
        {
          // The cast to uint drops the fraction, so the tweened values go down in whole steps.
          var fill = (uint)value;
          _prestige.SetFill(fill);
        }

        /// <summary>
        /// Each point update also refreshes the prestige fill, so the badge grows as the total
        /// counts. The uint cast truncates, so 1000 + 150.7 shows as 1150.
        /// </summary>
        void SetPoints(float value)
        {
          var points = (uint)value;
          _card.Points = points;
          _prestige.ShowProgress(points);
        }

        void SetTotalText(float value)
        {
          var total = (uint)value;
          // N0 formats with the current culture's grouping and no decimals, for example 1300 as
          // "1,300" under comma grouping.
          _labels[3].text = total.ToString("N0");
        }

        void OnTotalUpdated(UiElement element, float value)
        {
          SetPoints(_progress.BasePoints + value);
          SetTotalText(value);
        }

        void OnPrestigeUpdated(UiElement element, float value)
        {
          SetPrestigeFill(value);
        }
      }
    }

    /// <summary>
    /// Builds the badge panels for both players. When a player has no rewards, that player's lucky
    /// dip and skin slots get no-op animations, so the ProgressSequence chain keeps the same shape
    /// either way.
    /// </summary>
    sealed class RewardBadges : IDisposable
    {
      readonly MaterialHandle _outlineMaterial;
      readonly UiElement _localPanel;
      public readonly ILuckyDipAnimation LocalLuckyDip;
      public readonly PrestigeBadge LocalPrestige;
      public readonly ISkinRewardAnimation LocalSkin;
      readonly UiElement _remotePanel;
      public readonly ILuckyDipAnimation RemoteLuckyDip;
      public readonly PrestigeBadge RemotePrestige;
      public readonly ISkinRewardAnimation RemoteSkin;

      public RewardBadges(MultiplayerRoundResultsController owner)
      {
        var results = owner._results;
        var localPoint = new Point(58f, 275f);
        var remotePoint = new Point(209f, 275f);
        _localPanel = new UiNode("Widget Badge P1", owner._panelRed, null) { localPosition = localPoint };
        _remotePanel = new UiNode("Widget Badge P2", owner._panelRed, null) { localPosition = remotePoint };
        // One glow material is shared by both outline sprites and released last in Dispose.
        _outlineMaterial = new MaterialBuilder(Shaders.Glow, Atlases.Badges.Texture, null).Build();
        var localOutline = CreateOutline(_localPanel);
        var remoteOutline = CreateOutline(_remotePanel);

        LocalPrestige = new PrestigeBadge(results.LocalPrestige, results.LocalHasRewards, _localPanel);
        RemotePrestige = new PrestigeBadge(results.RemotePrestige, results.RemoteHasRewards, _remotePanel);

        // Only the local lucky dip can reset its card to idle, and only when the local player won
        // the lucky dip; the remote one always passes false.
        LocalLuckyDip = !results.LocalHasRewards ? (ILuckyDipAnimation)new NoLuckyDipAnimation() : new LuckyDipReward(owner, _localPanel, owner._results.LocalWonLuckyDip);
        RemoteLuckyDip = !results.RemoteHasRewards ? (ILuckyDipAnimation)new NoLuckyDipAnimation() : new LuckyDipReward(owner, _remotePanel, false);
        LocalSkin = !results.LocalHasRewards ? (ISkinRewardAnimation)new NoSkinRewardAnimation() : new LocalSkinReward(owner, results.LocalSkinReward, _localPanel, localOutline);
        RemoteSkin = !results.RemoteHasRewards ? (ISkinRewardAnimation)new NoSkinRewardAnimation() : new RemoteSkinReward(owner, results.RemoteSkinReward, _remotePanel, remoteOutline);
      }

      public void Dispose()
      {
        LocalPrestige.Dispose();
        RemotePrestige.Dispose();
        LocalLuckyDip.Dispose();
        RemoteLuckyDip.Dispose();
        LocalSkin.Dispose();
        RemoteSkin.Dispose();
        _localPanel.Dispose();
        _remotePanel.Dispose();
        Handles.Release(_outlineMaterial);
      }

      UiSprite CreateOutline(UiElement parent)
      {
        var outline = Widgets.CreateSprite(parent, _outlineMaterial.Material, BadgeFrames.Outline, new Point(0f, 5f), null, default(Vector3), 2f, 1f, "Outline", SpriteFlip.None);
        // The outline is enlarged to 1.5 times the size it was created with.
        outline.localSize = outline.localSize * 1.5f;
        return outline;
      }
    }

    /// <summary>
    /// Popups are drawn 30 steps above the controller's render order so they cover the panel. Both
    /// Show paths prepare the new popup, close any open disconnect confirm, present the popup and
    /// only then unlock the owner's input.
    /// </summary>
    sealed class StatusPopups : IDisposable
    {
      readonly MultiplayerRoundResultsController _owner;
      readonly float _depth;
      ILostConnectionPresenter _lostConnection;
      IOpponentQuitPresenter _opponentQuit;
      IDisconnectConfirmPresenter _disconnectConfirm;

      public StatusPopups(MultiplayerRoundResultsController owner)
      {
        _owner = owner;
        _depth = owner.renderOrder + 30f;
      }

      public void ShowDisconnectConfirm(Action cancelCallback, Action acceptCallback)
      {
        _disconnectConfirm = _owner._statusViews.CreateDisconnectConfirm(cancelCallback, acceptCallback);
        _disconnectConfirm.renderOrder = _depth;
        _disconnectConfirm.Show(null);
      }

      public void Dispose()
      {
        Disposables.Release(_lostConnection);
        Disposables.Release(_opponentQuit);
        Disposables.Release(_disconnectConfirm);
      }

      public void ShowLostConnection(OutcomeReason outcomeReason, Action acceptCallback)
      {
        _lostConnection = _owner._statusViews.CreateLostConnection(true, outcomeReason, acceptCallback);
        _lostConnection.renderOrder = _depth;
        Sequence.Start(_lostConnection.Prepare).Then(HideDisconnectConfirm).Then(_lostConnection.Present).Then(_owner.UnlockInput).Run(null);
      }

      public void ShowOpponentQuit(string reason, Action acceptCallback)
      {
        _opponentQuit = _owner._statusViews.CreateOpponentQuit(reason, true, acceptCallback);
        _opponentQuit.renderOrder = _depth;
        Sequence.Start(_opponentQuit.Prepare).Then(HideDisconnectConfirm).Then(_opponentQuit.Present).Then(_owner.UnlockInput).Run(null);
      }

      /// <summary>
      /// With no confirm popup open the callback runs at once; otherwise the callback runs only
      /// after the popup has hidden and been disposed.
      /// </summary>
      void HideDisconnectConfirm(Action callback)
      {
        if (_disconnectConfirm == null)
        {
          callback();
          return;
        }

        _disconnectConfirm.Hide(() =>
        {
          _disconnectConfirm.Dispose();
          callback();
        });
      }
    }

    /// <summary>
    /// Shared rolling-skin reveal; subclasses decide what follows the roll. Dispose also disposes
    /// the parent badge panel, which takes the skin sprite with it.
    /// </summary>
    abstract class SkinRewardAnimation : ISkinRewardAnimation, IDisposable
    {
      readonly MaterialHandle _material;
      protected readonly MultiplayerRoundResultsController _owner;
      protected readonly SkinReward _reward;
      protected readonly UiElement _parent;
      readonly UiSprite _outline;
      protected UiSprite _skin;

      public abstract void Play(Action callback);

      protected SkinRewardAnimation(MultiplayerRoundResultsController owner, SkinReward reward, UiElement parent, UiSprite outline)
      {
        _owner = owner;
        _reward = reward;
        _parent = parent;
        _outline = outline;
        _material = new MaterialBuilder(Shaders.Masked, Atlases.Badges.Texture, null).Build();
      }

      public void Dispose()
      {
        _material.Release();
        _parent.Dispose();
        DisposeExtras();
      }

      /// <summary>
      /// The new frame is set first, and then the sprite is enlarged 1.5 times from its current
      /// size.
      /// </summary>
      void ShowFrame(BadgeFrame frame)
      {
        _skin.frame = frame;
        _skin.localSize = _skin.localSize * 1.5f;
      }

      protected virtual void DisposeExtras()
      {
      }

      /// <summary>
      /// The coroutine flashes 15 random frames at 0.1 s each, about 1.5 s, on a semi-transparent
      /// sprite. It then switches the outline to its unlocked frame, stops the roll sound started
      /// by the lucky dip, settles on the real frame and calls back.
      /// </summary>
      protected IEnumerator RollSkin(Action callback)
      {
        _skin = Widgets.CreateSprite(_parent, _material.Material, null, default(Position), null, default(Vector3), 2f, 1f, "Skin Badge Graphic", SpriteFlip.None);
        var depth = _skin.localPositionZ;
        ElementTweens.SetAlpha(_skin, 0.65f, false);
        _skin.localPosition = new Vector3((float)(Scaled)7f, (float)(ScaledY)11f, depth);

        for (var i = 0; i < 15; i++)
        {
          ShowFrame(_reward.RandomFrame());
          yield return new WaitForSeconds(0.1f);
        }

        _outline.frame = BadgeFrames.OutlineUnlocked;
        _outline.localSize = _outline.localSize * 1.5f;
        _owner._rollSound.Stop();
        ShowFrame(_reward.Frame);
        callback();
      }
    }

    /// <summary>
    /// Local reveal: sound first, then the roll, then a pop-in that grants coins, an optional "new"
    /// label and a coin effect overlay.
    /// </summary>
    sealed class LocalSkinReward : SkinRewardAnimation
    {
      CoinAnimation _coinAnimation;
      UiLabel _newLabel;

      public LocalSkinReward(MultiplayerRoundResultsController owner, SkinReward reward, UiElement parent, UiSprite outline) : base(owner, reward, parent, outline)
      {
      }

      public override void Play(Action callback)
      {
        PlayRevealSound();
        // The callback runs right after the pop-in starts, so the sequence continues while the
        // pop-in, label and coins are still animating.
        Sequence.FromCoroutine(RollSkin).Then(() =>
        {
          Tweener.PopIn(_skin, AddCoins);
          _owner.UnlockInput();
          CreateNewLabel();
          PlayCoins();
          callback();
        }).Run(null);
      }

      protected override void DisposeExtras()
      {
        Disposables.Release(_coinAnimation);
        Disposables.Release(_newLabel);
      }

      void CreateNewLabel()
      {
        if (!_reward.IsNew)
          return;

        _newLabel = UiLabel.Create("New Label", _owner._texts.New.Message, null, Assets.Fonts.Bold, (float)(Scaled)30f, _parent, new Point(38f, 17f), null, 5f + UiLabel.DepthStep(0.1f), null, null, null, (float)(Scaled)99f, null, LabelPivot.BottomCenter, LabelOverflow.Wrap, LabelEffect.Shadow, null, null, null, (float)(Scaled)2f, null, null, null, null, null, null, false);
        ElementTransforms.SetRotation(_newLabel, -4.7f, 180f, 202f);
      }

      void PlayCoins()
      {
        _coinAnimation = new CoinAnimation(_skin, 1000, 0.35f, 1f, 0.6f, 1f);
        EffectOverlays.Add(_coinAnimation.CreateCoinAnimationOverlay());
      }

      /// <summary>
      /// Coins are credited to the session when the pop-in finishes, not when the roll ends.
      /// </summary>
      void AddCoins()
      {
        var coins = _reward.GetCoins();
        _owner.Session.AddCoins(coins);
      }

      /// <summary>
      /// A new skin gets the new-item sound, and any other skin gets the ordinary reveal sound.
      /// </summary>
      void PlayRevealSound()
      {
        if (_reward.IsNew)
        {
          _owner._newItemSound.Play(0f);
          return;
        }
        _owner._revealSound.Play(0f);
      }
    }

    /// <summary>
    /// Shows a watermark plus a badge whose vertical fill follows prestige progress through the
    /// fill shader's _MaxY. The badge is only animated and removable when the player has rewards.
    /// </summary>
    sealed class PrestigeBadge : IDisposable
    {
      readonly UiSprite _badge;
      readonly MaterialHandle _watermarkMaterial;
      readonly MaterialHandle _fillMaterial;
      readonly bool _animated;
      readonly PrestigeProgress _prestige;
      readonly UiSprite _watermark;

      public PrestigeBadge(PrestigeProgress prestige, bool animated, UiElement parent)
      {
        _prestige = prestige;
        _animated = animated;
        _watermarkMaterial = new MaterialBuilder(Shaders.Unlit, Atlases.Badges.Texture, null).Build();
        _fillMaterial = new MaterialBuilder(Shaders.Fill.Vertical, Atlases.Badges.Texture, null).Build();
        // _MaxY starts at 1 and is replaced straight away by the start-point progress set at the
        // end of the constructor.
        _fillMaterial.SetFloat("_MaxY", 1f);
        _watermark = Widgets.CreateSprite(parent, _watermarkMaterial.Material, BadgeFrames.PrestigeWatermark, new Point(6f, 10f), null, default(Vector3), 2f, 1f, "Prestige Badge Watermark", SpriteFlip.None);
        _badge = Widgets.CreateSprite(parent, _fillMaterial.Material, BadgeFrames.Prestige, new Point(17f, 37f), null, default(Vector3), 3f, 1f, "Prestige Badge", SpriteFlip.None);
        ShowProgress(prestige.StartPoints);
      }

      public void Dispose()
      {
        _watermarkMaterial.Release();
        _fillMaterial.Release();
        _watermark.Dispose();
        _badge.Dispose();
      }

      /// <summary>
      /// SetFill and Remove both do nothing on badges built without rewards.
      /// </summary>
      public void SetFill(uint value)
      {
        if (!_animated)
          return;
        _fillMaterial.SetFloat("_MaxY", value);
      }

      public void Remove()
      {
        if (_animated)
          Dispose();
      }

      /// <summary>
      /// Converts points to progress through the prestige data, clamps it and writes it to the
      /// shader, so even values outside the range give a bounded fill.
      /// </summary>
      public void ShowProgress(uint points)
      {
        var progress = _prestige.ProgressAt(points);
        var fill = FloatMath.Clamp(progress, 1f, 0f);
        _fillMaterial.SetFloat("_MaxY", fill);
      }
    }

    /// <summary>
    /// The remote reveal makes the rolled skin fully opaque and calls back, without coins, labels
    /// or reveal sounds.
    /// </summary>
    sealed class RemoteSkinReward : SkinRewardAnimation
    {
      public RemoteSkinReward(MultiplayerRoundResultsController owner, SkinReward reward, UiElement parent, UiSprite outline) : base(owner, reward, parent, outline)
      {
      }

      public override void Play(Action callback)
      {
        Sequence.FromCoroutine(RollSkin).Then(() =>
        {
          ElementTweens.SetAlpha(_skin, 1f, false);
          callback();
        }).Run(null);
      }
    }

    /// <summary>
    /// Shows the lucky-dip graphic and label, then pulses the glow once before calling back.
    /// </summary>
    sealed class LuckyDipReward : ILuckyDipAnimation, IDisposable
    {
      readonly MultiplayerRoundResultsController _owner;
      readonly UiElement _parent;
      readonly bool _resetLocalCard;
      readonly MaterialHandle _material;
      UiSprite _graphic;
      UiLabel _label;

      public LuckyDipReward(MultiplayerRoundResultsController owner, UiElement parent, bool resetLocalCard)
      {
        _owner = owner;
        _parent = parent;
        _resetLocalCard = resetLocalCard;
        _material = new MaterialBuilder(Shaders.Glow, Atlases.Badges.Texture, null).Build();
      }

      /// <summary>
      /// When the local player won the lucky dip, the local card goes back to idle first so that
      /// the card animation doesn't compete with the reward.
      /// </summary>
      public void Play(Action callback)
      {
        if (_resetLocalCard)
          _owner._localPlayer.AnimationView.PlayIdle();
        Sequence.Start(Create).Then(Pulse).Then(callback).Run(null);
      }

      public void Dispose()
      {
        _material.Release();
        if (_graphic != null)
          _graphic.Dispose();
        if (_label != null)
          _label.Dispose();
      }

      void Pulse(Action callback)
      {
        ElementTweens.ValueTo(_graphic, 0f, 1f, OnPulseUpdated, callback, null, 0.4f, null, iTween.EaseType.linear, null);
      }

      /// <summary>
      /// Stopping the roll sound before playing it restarts the roll from the beginning each time a
      /// lucky dip is created.
      /// </summary>
      void Create()
      {
        _owner._rollSound.Stop();
        _owner._rollSound.Play(0f);
        _graphic = Widgets.CreateSprite(_parent, _material.Material, BadgeFrames.LuckyDip, new Point(6f, 10f), null, default(Vector3), 2f, 1f, "Lucky Dip Graphic", SpriteFlip.None);
        _label = UiLabel.Create("Lucky Dip Text", _owner._texts.LuckyDip.Message, null, Assets.Fonts.Bold, (float)(Scaled)20f, _parent, new Point(60f, 79f), null, 2f + UiLabel.DepthStep(0.1f), null, null, null, (float)(Scaled)72f, null, LabelPivot.BottomCenter, LabelOverflow.Wrap, LabelEffect.None, null, null, null, (float)(Scaled)2.2f, null, null, 0.8f, 0.8f, null, null, false);
      }

      /// <summary>
      /// The 0-to-1 tween is split so the glow multiplier rises from 1 to 1.5 over the first third
      /// and falls back over the rest. For example, 0.165 maps to 0.165 / 0.33 = 0.5 on the rise,
      /// and 0.67 maps to (0.67 − 0.34) / 0.66 = 0.5 on the fall.
      /// </summary>
      void OnPulseUpdated(UiElement element, float value)
      {
        if (value < 0.34f)
        {
          var rising = Interpolation.Lerp(value / 0.33f, 1f, 1.5f);
          _material.SetFloat("_Multiplier", rising);
          return;
        }

        var progress = (value - 0.34f) / 0.66f;
        var falling = Interpolation.Lerp(progress, 1.5f, 1f);
        _material.SetFloat("_Multiplier", falling);
      }
    }

    /// <summary>
    /// One table row: a title label that isn't kept, plus empty left and right value labels that
    /// the progress columns fill in later.
    /// </summary>
    sealed class ResultRow
    {
      public UiLabel Left { get; private set; }
      public UiLabel Right { get; private set; }

      public ResultRow(MultiplayerRoundResultsController owner, string title, Position titlePosition, Position leftPosition, Position rightPosition, LabelFont font = null, float? fontSize = null, float outline = 0f)
      {
        // Font and size fall back to the regular font at 22 scaled units unless the caller
        // overrides them, as the total row does.
        UiLabel.Create(StringUtility.Format("Title {0}", new object[] { title }), title, null, font ?? Assets.Fonts.Regular, fontSize ?? (float)(Scaled)22f, owner._panelRed, titlePosition, null, 3f + UiLabel.DepthStep(0.1f), null, null, null, (float)(Scaled)150f, null, LabelPivot.TopCenter, LabelOverflow.Wrap, LabelEffect.Shadow, null, null, null, outline, null, null, null, null, null, null, false);
        Left = UiLabel.Create(StringUtility.Format("Left {0}", new object[] { title }), string.Empty, null, font ?? Assets.Fonts.Regular, fontSize ?? (float)(Scaled)22f, owner._panelRed, leftPosition, null, 2f + UiLabel.DepthStep(0.1f), null, null, null, (float)(Scaled)60f, null, LabelPivot.TopCenter, LabelOverflow.Wrap, LabelEffect.Shadow, null, null, null, outline, null, null, null, null, null, null, false);
        Right = UiLabel.Create(StringUtility.Format("Right {0}", new object[] { title }), string.Empty, null, font ?? Assets.Fonts.Regular, fontSize ?? (float)(Scaled)22f, owner._panelRed, rightPosition, null, 2f + UiLabel.DepthStep(0.1f), null, null, null, (float)(Scaled)60f, null, LabelPivot.TopCenter, LabelOverflow.Wrap, LabelEffect.Shadow, null, null, null, outline, null, null, null, null, null, null, false);
      }
    }

    sealed class ResultRows
    {
      public ResultRow TotalRow { get; private set; }
      public ResultRow SecondRow { get; private set; }
      public ResultRow ThirdRow { get; private set; }
      public UiLabel[] LeftLabels { get; private set; }
      public UiLabel[] RightLabels { get; private set; }
      public ResultRow FirstRow { get; private set; }

      /// <summary>
      /// The total row uses a bold 30-unit font with an outline and an upper-cased title. The label
      /// arrays must stay ordered first, second, third, total, because ProgressColumn reads them by
      /// index 0 to 3.
      /// </summary>
      public ResultRows(MultiplayerRoundResultsController owner)
      {
        FirstRow = new ResultRow(owner, owner._texts.FirstRowTitle.Message, new Point(191f, 154f), new Point(75f, 154f), new Point(311f, 154f), null, null, 0f);
        SecondRow = new ResultRow(owner, owner._texts.SecondRowTitle.Message, new Point(190f, 186f), new Point(75f, 186f), new Point(311f, 186f), null, null, 0f);
        ThirdRow = new ResultRow(owner, owner._texts.ThirdRowTitle.Message, new Point(194f, 218f), new Point(75f, 218f), new Point(311f, 218f), null, null, 0f);
        TotalRow = new ResultRow(owner, owner._texts.TotalTitle.Message.ToUpper(), new Point(194f, 260f), new Point(75f, 260f), new Point(311f, 260f), Assets.Fonts.Bold, (float)(Scaled)30f, (float)(Scaled)2.5f);
        LeftLabels = new[] { FirstRow.Left, SecondRow.Left, ThirdRow.Left, TotalRow.Left };
        RightLabels = new[] { FirstRow.Right, SecondRow.Right, ThirdRow.Right, TotalRow.Right };
      }
    }
  }
}
