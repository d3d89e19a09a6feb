/*
 * Shows the end-of-match screen for a two-player online match and reacts to the presenter's
 * network events while it is up. The constructor registers the view with its presenter, OnPrepare
 * builds every widget off screen, and OnDisplay slides the title and panel in. When the panel
 * arrives, the nested Animator plays the reveal sequence: bonus rows, the counted total, badge,
 * lucky dip and skin rotation, then it calls presenter.BonusesDisplayed. The presenter then drives
 * the interface methods, which toggle input, panels and dialogs. Nested helpers read the view's
 * private fields directly, so OnPrepare must finish before any of them or any interface method
 * runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Maths;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.Career;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.UI.Atlases;
using Dalvitro.Unity.TTT.UI.Temp;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widget.Cards;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;
using IDisposableExtensions = Dalvitro.Unity.Extensions.IDisposableExtensions;
using IMultiplayerMatchResults = Dalvitro.Unity.TTT.Multiplayer.Interfaces.IMultiplayerMatchResults;
using Sprite = Dalvitro.Unity.Ui.Orthographic.Sprite;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults {
  /// <summary>
  /// Presenter-driven view. The presenter calls the IMultiplayerMatchResults and
  /// IMatchResultsPresentable methods, and this class turns each call into panel, dialog, sound and
  /// Kuto changes.
  /// </summary>
  public class MatchResultsView : View<MatchResultsPresenter>, IMultiplayerMatchResults, IMatchResultsPresentable {

    private readonly IMultiplayerScreenFactory          screenFactory;
    private readonly IEventSpecificResult eventSpecificResult;
    private readonly IMultiplayerMatchResultsTranslations translation;
    /// <summary>
    /// Source of match outcomes, player card data, per-player animator data and skin-change rules.
    /// It is read at prepare and display time.
    /// </summary>
    private readonly MatchResultsVM     vm;

    private Animator         animator;
    private ClearPanel       continuePanel;
    private DialogManager    dialogManager;
    private IInstance        instance;
    /// <summary>
    /// The lucky dip and ratchet effects are created once in OnPrepare, shared by the nested
    /// helpers through the view reference, and disposed in OnDispose.
    /// </summary>
    private ISoundEffect     luckyDipAlertSoundEffect;
    private ISoundEffect     luckyDipDisposeSoundEffect;
    /// <summary>
    /// Holds the LuckyDipLose effect. P1SkinRotator plays it when the rotated skin is not new.
    /// </summary>
    private ISoundEffect     luckyDipWinSoundEffect;

    private Label            matchTitle;
    private Material         opacityMaterial;
    private IPlayerCard      p1PlayerCard;
    private IPlayerCard      p2PlayerCard;
    private Panel            panel;
    private ClearPanel       quitPanel;
    private ISoundEffect     rachetLongSoundEffect;
    /// <summary>
    /// Rematch panel with a timer. It reports the local player's continue request and timer expiry
    /// to the presenter.
    /// </summary>
    private ITimedClearPanel rematchPanel;
    private IVoiceChat       voiceChat;

    public MatchResultsView(MatchResultsVM vm, MatchResultsPresenter presenter, IMultiplayerMatchResultsTranslations translation, IMultiplayerScreenFactory screenFactory, IEventSpecificResult eventSpecificResult)
        : base(presenter) {
      this.vm                 = vm;
      this.translation        = translation;
      this.screenFactory      = screenFactory;
      this.eventSpecificResult = eventSpecificResult;

      // Links the presenter back to this view so the presenter can call the interface methods. It
      // must be set before the presenter raises any event.
      presenter.View = this;

      // Without back-button support, the only ways off this screen are the quit, rematch, continue
      // and dialog callbacks.
      DisableBackButtonSupport();
    }

    /// <summary>
    /// Leaves the screen after a continue. Input is disabled first so the continue cannot be
    /// triggered twice. The caller's callback is attached to the title move, which lasts 0.4 s like
    /// the panel move, so it fires once both have left.
    /// </summary>
    public void AnimateOutOnContinue(Action oc) {
      DisableInput();

      // Title goes to a negative y and the panel past the screen height, the reverse of their
      // OnDisplay entry.
      matchTitle.MoveTo(y: -(SY)(100), time: 0.4f, onComplete: oc);
      
      panel.MoveTo(y: YScreen.height + (SY)(50), time: 0.4f);
      rematchPanel.AnimateOut();
      quitPanel.AnimateOut(time: 0.4f);
      voiceChat.FadeOut(time: 0.3f);
      Sfx.Effects.OptionsOverlayClose().Play();
    }

    /// <summary>
    /// Replaces the normal buttons with a single continue panel. Input comes back only when that
    /// panel has finished animating in, so the continue cannot be pressed mid-animation.
    /// </summary>
    public void Disconnected(Action onContinue) {
      DisableInput();
      // Stored in a field only so OnDispose can dispose it. It stays null unless this method ran.
      continuePanel = ClearPanel.CreateContinue(onContinue, (SY)(10), zOrder: 10f);
      continuePanel.AnimateIn(time: 0.4f, onComplete: EnableInput);
      p2PlayerCard.Kuto.Quit();
      voiceChat.FadeOut(time: 0.3f);
    }

    /// <summary>
    /// Input stays disabled here. DialogManager re-enables it once the lost-connection dialog is on
    /// screen.
    /// </summary>
    public void LostConnection(ConnectionTypes connectionType, Action onContinue) {
      DisableInput();
      rematchPanel.AnimateOut();
      quitPanel.AnimateOut(time: 0.4f);
      dialogManager.LostConnection(connectionType, onContinue);
      voiceChat.FadeOut(time: 0.3f);
    }

    public void P1Quit() {
      Sfx.Effects.Yes().Play();
    }

    /// <summary>
    /// Same flow as LostConnection but with the opponent-quit dialog. DialogManager restores input
    /// after the dialog displays.
    /// </summary>
    public void P2Disconnected(string opponentName, Action onContinue) {
      DisableInput();
      quitPanel.AnimateOut(time: 0.4f);
      rematchPanel.AnimateOut();
      dialogManager.P2Disconnected(opponentName, onContinue);
      voiceChat.FadeOut(time: 0.3f);
    }

    /// <summary>
    /// Called after a skin change requested from P1SkinRotator's click. It swaps the card's bat
    /// skin and may make player 1's Kuto celebrate, depending on the view model.
    /// </summary>
    public void UpdateP1BatSkin(ushort id) {
      p1PlayerCard.ChangeBatSkin(id);
      Sfx.Effects.SkinSelect().Play();

      if (vm.P1ShouldBeEcstaticOnSkinChange)
        p1PlayerCard.Kuto.Win();
    }

    public void UpdateP2BatSkin(ushort id) {
      p2PlayerCard.ChangeBatSkin(id);
    }

    /// <summary>
    /// Entry point once results are shown: input on, and both rematch and quit available.
    /// </summary>
    public void WaitingForBothPlayers() {
      EnableInput();
      rematchPanel.AnimateIn();
      quitPanel.AnimateIn(time: 0.4f);
    }

    /// <summary>
    /// The opponent is ready and the local player has not answered yet. The opponent's Kuto shows
    /// this by fighting.
    /// </summary>
    public void WaitingForP1() {
      Sfx.Crowd.Rematch().Play();
      p2PlayerCard.Kuto.Fight();
    }

    /// <summary>
    /// The local player has asked for a rematch. Quit is withdrawn and input stays off while the
    /// opponent decides. The rematch panel stays visible.
    /// </summary>
    public void WaitingForP2() {
      Sfx.Crowd.Rematch().Play();
      DisableInput();
      quitPanel.AnimateOut(time: 0.4f);
      p1PlayerCard.Kuto.Fight();
    }

    /// <summary>
    /// Slides the title and panel from the off-screen spots set at the end of OnPrepare. The
    /// display callback follows the title. The panel's arrival starts AnimateResults. The voice
    /// chat fade waits 0.4 s so it begins as both slides end.
    /// </summary>
    protected override void OnDisplay(Action oc) {
      matchTitle.MoveTo(y: (float)(PY)80f, time: 0.4f, onComplete: oc);
      panel.MoveTo(y: (float)(PY)133f, time: 0.4f, onComplete: AnimateResults);
      Chains.Wait.For(0.4f).Then(() => voiceChat.FadeIn(time: 0.3f));

      // Runs before anything is visible, so a forfeited opponent's Kuto is hidden before the panel
      // arrives.
      animator.Display();
      Sfx.Effects.OptionsOverlayOpen().Play();
      MusicPlayer.Instance.PlayResults();
    }

    /// <summary>
    /// Null-tolerant disposal, because several of these objects only exist after OnPrepare or after
    /// a specific event.
    /// </summary>
    protected override void OnDispose() {
      eventSpecificResult.DisposeIfNotNull();
      instance.DisposeIfNotNull();
      dialogManager.DisposeIfNotNull();
      animator.DisposeIfNotNull();
      rematchPanel.DisposeIfNotNull();
      continuePanel.DisposeIfNotNull();
      rachetLongSoundEffect.DisposeIfNotNull();
      luckyDipAlertSoundEffect.DisposeIfNotNull();
      luckyDipWinSoundEffect.DisposeIfNotNull();
      luckyDipDisposeSoundEffect.DisposeIfNotNull();
    }

    /// <summary>
    /// Build order matters. The panel must exist before the event result is rendered into it and
    /// before the cards are parented to it. The cards must exist before Animator, because
    /// Animator's helpers capture them.
    /// </summary>
    protected override void OnPrepare() {
      // Root overlay for this screen, one z step above the view.
      instance = new OverlayGroup("MultiplayerMatchResults", null, new PPoint(), zOrder: ZOrder + 1);

      matchTitle = Label.Create(translation.Title.Text, translation.Title.Text, Styles.TitleSilver, null, (SX)(132), instance, new SPoint(487, 60), null, 10 + Label.AddZIndexDebugValue(0.1f), null, null, null, (SX)(900), null, TextAnchor2.TopCenter, TextAlignment2.Center, TextOverflowX.Aposiopesis, 13, strokeSize: (SX)(5.28f));

      // Alpha self-illuminating material on the black panel atlas. It is passed to the red and
      // black panel below.
      opacityMaterial = new Material(shaders.AlphaSelfIllum) {
        mainTexture = Assets.Textures.Atlases.Panels.BlackAtlas
      };

      panel = ScreenComponents.AddHorizontalRedBlackPanel(instance, 0.3f, false, 11, 13, new SPoint(291, 133), 2, null, opacityMaterial);
      eventSpecificResult.RenderTo(panel);
      // The continue callback goes to presenter.OnP1RequestedContinue and expiry goes to
      // presenter.OnP1TimerExpired. The third callback is a no-op.
      rematchPanel = TimedClearPanel.Create(translation.Rematch.Text, 15, 10, (SX)(310), presenter.Network, () => presenter.OnP1RequestedContinue(), () => { }, presenter.OnP1TimerExpired, (SY)(10), zOrder: 6.0f);
      quitPanel = ClearPanel.CreateLeft(presenter.RequestQuit, translation.Quit.Text, null, null, null, (SY)(10), zOrder: 7.0f);
      
      // The ratchet is built with the argument true and is started and stopped around the
      // total-row count in PlayerAnimator.AnimateRow4.
      rachetLongSoundEffect = Sfx.Effects.RatchetLong(true);
      luckyDipAlertSoundEffect = Sfx.Effects.LuckyDipAlert();
      luckyDipWinSoundEffect = Sfx.Effects.LuckyDipWin();
      luckyDipDisposeSoundEffect = Sfx.Effects.LuckyDipLose();

      AddCards();

      animator = new Animator(this, vm.P1Animator, vm.P2Animator);
      dialogManager = new DialogManager(this);

      // Voice chat widget from the service locator, tied to the session's voice service. It is
      // placed near the top-right and left fully transparent until OnDisplay fades it in.
      voiceChat = Dalvitro.Unity.Services.SL.Get<IScreenFactory>().TempWidgets.CreateVoiceChat(instance, presenter.Session.VoiceChatService);
      voiceChat.Position = new Point(YScreen.width - (SX)(122), (SY)(10));
      voiceChat.SetLocalPositionZ(6);
      voiceChat.SetAlpha(0, true);

      // Start positions off screen, from which OnDisplay slides both elements in.
      panel.Y = YScreen.height + (SY)(100);
      matchTitle.Y = -(SY)(120);
    }

    /// <summary>
    /// The presenter learns the reveal is complete only when the whole Animator chain ends.
    /// </summary>
    private void AnimateResults() {
      animator.Animate(presenter.BonusesDisplayed);
    }

    /// <summary>
    /// Player 1 on the left, tilted -5, and player 2 on the right, tilted +5. Both are built the
    /// same way.
    /// </summary>
    private void AddCards() {
      p1PlayerCard = CreateCard(vm.P1PlayerCard, new SPoint(-121, 213), -5, CardSide.Left);
      p2PlayerCard = CreateCard(vm.P2PlayerCard, new SPoint(490, 210), 5, CardSide.Right);
    }

    /// <summary>
    /// Cards are parented to the panel so they travel with it. They are shrunk to 0.76, tilted by
    /// the given angle and pushed to local z 2.
    /// </summary>
    private IPlayerCard CreateCard(PlayerCardData data, Point pos, float rotation, CardSide side) {
      var p = PlayerCard.Create(data, "Player Card " + data.Name, pos, panel, side: side);
      p.SetLocalScale(0.76f, 0.76f, 1);
      p.SetRotationZ(rotation);
      p.SetLocalPositionZ(2);
      return p;
    }

    /// <summary>
    /// Owns the result reveal. It builds the bonus rows and badge widgets, then sequences both
    /// players' animations in lockstep.
    /// </summary>
    private class Animator : IDisposable {
      private readonly BadgeWidget badgeWidget;
      private readonly PlayerAnimator p1Animator;
      private readonly PlayerAnimatorVM p1VM;
      private readonly PlayerAnimator p2Animator;
      private readonly PlayerAnimatorVM p2VM;

      private readonly MatchResultsView v;

      /// <summary>
      /// Needs the view's cards and panel to exist already. BonusRows and BadgeWidget both parent
      /// their labels and graphics to v.panel.
      /// </summary>
      public Animator(MatchResultsView v, PlayerAnimatorVM p1VM, PlayerAnimatorVM p2VM) {
        this.v = v;
        this.p1VM = p1VM;
        this.p2VM = p2VM;

        var bonusRows = new BonusRows(v);
        badgeWidget = new BadgeWidget(v);
        p1Animator = new PlayerAnimator(v, bonusRows.P1Labels, v.p1PlayerCard, badgeWidget.p1PrestigeBadge, p1VM);
        p2Animator = new PlayerAnimator(v, bonusRows.P2Labels, v.p2PlayerCard, badgeWidget.p2PrestigeBadge, p2VM);
      }

      /// <summary>
      /// The Kutos react at once. After a 2 s pause, rows 1 to 4 are revealed with each Join
      /// pairing the two players' steps and 0.5 s gaps between rows. Then come final prestige,
      /// badge hiding, lucky dips, a 1 s hold, lucky dip disposal and skin rotation. The fixed
      /// waits add to 4.6 s on top of the animations.
      /// </summary>
      public void Animate(Action oc) {
        AnimateKuto1(v.p1PlayerCard.Kuto, v.vm.P1MatchOutcome);
        AnimateKuto2(v.p2PlayerCard.Kuto, v.vm.P2MatchOutcome);

        Chains.Start
              .Wait(2)
              .Join(p1Animator.AnimateRow1, p2Animator.AnimateRow1)
              .Wait(0.5f)
              .Join(p1Animator.AnimateRow2, p2Animator.AnimateRow2)
              .Wait(0.5f)
              .Join(p1Animator.AnimateRow3, p2Animator.AnimateRow3)
              .Wait(0.5f)
              .Join(p1Animator.AnimateRow4, p2Animator.AnimateRow4)
              .Then(() => {
                // Sets each card to the exact target after counting, since the per-step values
                // were truncated to uint and could stop short of it.
                v.p1PlayerCard.PrestigePoints = p1VM.TargetPrestige;
                v.p2PlayerCard.PrestigePoints = p2VM.TargetPrestige;
              })
              .Wait(0.1f)
              .Then(() => {
                // The badge is removed only for players who unlocked something. Their lucky dip
                // and skin rotator take its place in the same widget area.
                badgeWidget.p1PrestigeBadge.HideIfRequired();
                badgeWidget.p2PrestigeBadge.HideIfRequired();
              })
              .Join(badgeWidget.p1LuckyDip.Animate, badgeWidget.p2LuckyDip.Animate)
              .Wait(1)
              .Then(() => {
                // Lucky dips are disposed inside the chain after a 1 s hold, so their graphic has
                // gone before the skin rotation starts in that spot.
                badgeWidget.p1LuckyDip.Dispose();
                badgeWidget.p2LuckyDip.Dispose();
              })
              .Join(badgeWidget.p1SkinRotator.Animate, badgeWidget.p2SkinRotator.Animate)
              .Then(oc)
              .Run();
      }

      /// <summary>
      /// The opponent's Kuto is hidden when they forfeited. AnimateKuto2 then leaves it untouched.
      /// </summary>
      public void Display() {
        if (v.vm.P2MatchOutcome == MatchOutcomes.Forfeited)
          v.p2PlayerCard.Kuto.Hide();
      }

      public void Dispose() {
        p1Animator.Dispose();
        p2Animator.Dispose();
        badgeWidget.Dispose();
      }

      /// <summary>
      /// Forfeited, Disqualified, Lost and Aborted play Lose. Won and WonByDefault play Win. Any
      /// other outcome idles.
      /// </summary>
      private void AnimateKuto1(IKuto kuto, MatchOutcomes outcome) {
        switch (outcome) {
          case MatchOutcomes.Forfeited:
            kuto.Lose();
            break;
          case MatchOutcomes.Disqualified:
          case MatchOutcomes.Lost:
          case MatchOutcomes.Aborted:
            kuto.Lose();
            break;
          case MatchOutcomes.Won:
          case MatchOutcomes.WonByDefault:
            kuto.Win();
            break;
          default:
            kuto.Idle();
            break;
        }
      }

      /// <summary>
      /// Skips a forfeited opponent, whose Kuto Display already hid.
      /// </summary>
      private void AnimateKuto2(IKuto kuto, MatchOutcomes outcome) {
        if (outcome != MatchOutcomes.Forfeited)
          AnimateKuto1(kuto, outcome);
      }

      /// <summary>
      /// Drives one player's column. bonusLabel indices 0 to 3 are the Winner, Good Sport, Level
      /// Bonus and Total labels, in the order BonusRows builds them.
      /// </summary>
      private class PlayerAnimator : IDisposable {
        private readonly Label[] bonusLabel;
        private readonly IPlayerCard playerCard;
        private readonly PrestigeBadge prestigeBadge;
        private readonly MatchResultsView v;
        private readonly PlayerAnimatorVM vm;

        public PlayerAnimator(MatchResultsView v, Label[] bonusLabel, IPlayerCard playerCard, PrestigeBadge prestigeBadge, PlayerAnimatorVM vm) {
          this.v = v;
          this.bonusLabel = bonusLabel;
          this.playerCard = playerCard;
          this.prestigeBadge = prestigeBadge;
          this.vm = vm;
        }

        /// <summary>
        /// Rows 1 to 3 share one pattern. The label is made transparent, filled with the row text,
        /// and faded in after 0.2 s with a short ratchet. The chain continues when the fade
        /// completes.
        /// </summary>
        public void AnimateRow1(Action oc) {
          bonusLabel[0].SetAlpha(0, false);
          bonusLabel[0].Text = vm.Row1.ToText;
          bonusLabel[0].FadeTo(1, onComplete: oc, delay: 0.2f);
          Sfx.Effects.RatchetShort().Play();
        }

        public void AnimateRow2(Action oc) {
          bonusLabel[1].SetAlpha(0, false);
          bonusLabel[1].Text = vm.Row2.ToText;
          bonusLabel[1].FadeTo(1, onComplete: oc, delay: 0.2f);
          Sfx.Effects.RatchetShort().Play();
        }

        public void AnimateRow3(Action oc) {
          bonusLabel[2].SetAlpha(0, false);
          bonusLabel[2].Text = vm.Row3.ToText;
          bonusLabel[2].FadeTo(1, onComplete: oc, delay: 0.2f);
          Sfx.Effects.RatchetShort().Play();
        }

        /// <summary>
        /// When From is not below To, nothing is counted: the final values are written and the
        /// callback runs synchronously. Otherwise the total counts up with a long ratchet, and the
        /// callback is held back until the watermark step ends.
        /// </summary>
        public void AnimateRow4(Action oc) {
          if (vm.Row4.From >= vm.Row4.To) {
            UpdateWithFinalPrestige(vm.PrestigeBeforeMatch + vm.Row4.To);
            UpdateWithPrestigeWon(vm.Row4.To);
            oc.Invoke();
          }
          else {
            v.rachetLongSoundEffect.Play();

            // At each step the card and badge show prestige before the match plus the running
            // value, and the label shows the running value. With 1200 before the match, From 0 and
            // To 150, a step value of 75.6 shows 1275 on the card and "75" on the label.
            bonusLabel[3].ValueTo(vm.Row4.From, vm.Row4.To, (i, value) => {
                                                              UpdateWithFinalPrestige(vm.PrestigeBeforeMatch + value);
                                                              UpdateWithPrestigeWon(value);
                                                            },
                                  () => {
                                    // Rewrites the exact final values before the watermark step,
                                    // because the last per-step value was truncated.
                                    UpdateWithFinalPrestige(vm.PrestigeBeforeMatch + vm.Row4.To);
                                    UpdateWithPrestigeWon(vm.Row4.To);
                                    UpdatePrestigeWatermark(oc);
                                    v.rachetLongSoundEffect.Stop();
                                  });
          }
        }

        public void Dispose() { }

        /// <summary>
        /// A throwaway EmptyInstance hosts a 0.1 s tween from 8 down to 0. Each step feeds the
        /// badge's raw _MaxY through FullPrestigePoints. The host is disposed before the callback
        /// so nothing lingers.
        /// </summary>
        private void UpdatePrestigeWatermark(Action oc) {
          var ei = new EmptyInstance("EmptyInstance");
          ei.ValueTo(8, 0, (i, v) => {
                             UpdateFullPrestige(v);
                           },
                     () => {
                       ei.Dispose();
                       oc.Invoke();
                     },
                     time: 0.1f);
        }

        /// <summary>
        /// The cast truncates toward zero, so 3.7 becomes 3.
        /// </summary>
        private void UpdateFullPrestige(float v) {
          var prestige = (uint)v;
          prestigeBadge.FullPrestigePoints(prestige);
        }

        /// <summary>
        /// Keeps the card number and the badge fill in step with the same truncated value.
        /// </summary>
        private void UpdateWithFinalPrestige(float v) {
          var targetPrestige = (uint)v;
          playerCard.PrestigePoints = targetPrestige;
          prestigeBadge.PrestigePoints(targetPrestige);
        }

        private void UpdateWithPrestigeWon(float v) {
          var won = (uint)v;
          // N0 adds group separators for the current culture with no decimals, so 1234 becomes
          // "1,234" under an English culture.
          bonusLabel[3].Text = won.ToString("N0");
        }
      }
    }

    /// <summary>
    /// Holds each player's badge area, placed at fixed local points on the panel. Lucky dip and
    /// skin rotator are real only for a player who has unlocked something. Otherwise they are null
    /// objects, so Animator can Join both players without checks.
    /// </summary>
    private class BadgeWidget : IDisposable {
      private readonly IMaterialis   material;
      private readonly IInstance     p1Instance;
      public readonly  ILuckyDip     p1LuckyDip;
      public readonly  PrestigeBadge p1PrestigeBadge;
      public readonly  ISkinRotator  p1SkinRotator;
      private readonly IInstance     p2Instance;
      public readonly  ILuckyDip     p2LuckyDip;
      public readonly  PrestigeBadge p2PrestigeBadge;
      public readonly  ISkinRotator  p2SkinRotator;

      public BadgeWidget(MatchResultsView v) {
        var vm = v.vm;

        var p1Point = new SPoint(58, 275);
        var p2Point = new SPoint(209, 275);

        p1Instance = new EmptyInstance("Widget Badge P1", parent: v.panel) {
          LocalPosition = p1Point
        };

        p2Instance = new EmptyInstance("Widget Badge P2", parent: v.panel) {
          LocalPosition = p2Point
        };

        // Retained outline material on the bat skin selector atlas, released last in Dispose after
        // the graphics and instances that use it.
        material = new Materialis(shaders.AlphaSelfIllumColourMultiplier, textures.Atlases.BatSkinSelector).Retain();
        var p1Outline = CreateOutline(p1Instance);
        var p2Outline = CreateOutline(p2Instance);

        // HasUnlocked doubles as shouldHide, so a player who unlocked something loses the badge in
        // HideIfRequired.
        p1PrestigeBadge = new PrestigeBadge(vm.P1PrestigeBadge, vm.P1HasUnlocked, p1Instance);
        p2PrestigeBadge = new PrestigeBadge(vm.P2PrestigeBadge, vm.P2HasUnlocked, p2Instance);

        // Only player 1's lucky dip may switch player 1's Kuto to idle. Player 2's always passes
        // false.
        p1LuckyDip = !vm.P1HasUnlocked ? new NullLuckyDip() : new LuckyDip(v, p1Instance, v.vm.P1ShouldIdleOnLuckyDip);
        p2LuckyDip = !vm.P2HasUnlocked ? new NullLuckyDip() : new LuckyDip(v, p2Instance, false);

        p1SkinRotator = !vm.P1HasUnlocked ? (ISkinRotator)new NullSkinRotator() : new P1SkinRotator(v, vm.P1SkinRotatorVM, p1Instance, p1Outline);
        p2SkinRotator = !vm.P2HasUnlocked ? (ISkinRotator)new NullSkinRotator() : new P2SkinRotator(v, vm.P2SkinRotatorVM, p2Instance, p2Outline);
      }

      /// <summary>
      /// Child widgets go first, then the instances they live under, then the shared material.
      /// </summary>
      public void Dispose() {
        p1PrestigeBadge.Dispose();
        p2PrestigeBadge.Dispose();
        p1LuckyDip.Dispose();
        p2LuckyDip.Dispose();
        p1SkinRotator.Dispose();
        p2SkinRotator.Dispose();

        p1Instance.Dispose();
        p2Instance.Dispose();
        material.ReleaseIfNotNull();
      }

      /// <summary>
      /// Starts as a dotted circle scaled by 1.5. StartRotation later swaps it to a white circle
      /// and scales it by another 1.5, 2.25 in total.
      /// </summary>
      private Graphic CreateOutline(IInstance instance) {
        var o = ScreenComponents.AddGraphic(instance, material.Material, BatSkinSelectorAtlas.CircleDots, new SPoint(0, 5), null, Vector3.zero, 2, 1, "Outline");
        o.LocalScale *= 1.5f;
        return o;
      }
    }

    /// <summary>
    /// Opens network and quit dialogs 30 z units above the view so they cover every widget on it.
    /// </summary>
    private class DialogManager : IDisposable {
      private readonly float zorder;
      private readonly MatchResultsView v;
      private ILostConnection lostConnection;
      private IOpponentQuit opponentQuit;
      private IDisconnectConfirm quitConfirm;

      public DialogManager(MatchResultsView v) {
        this.v = v;
        zorder = v.ZOrder + 30;
      }

      /// <summary>
      /// The confirm dialog is kept in a field so a later lost-connection or opponent-quit dialog
      /// can dismiss it first.
      /// </summary>
      public void ConfirmQuit(Action onConfirmed, Action onCancelled) {
        quitConfirm = v.screenFactory.CreateDisconnectConfirm(onConfirmed, onCancelled);
        quitConfirm.ZOrder = zorder;
        quitConfirm.PrepareAndDisplay();
      }

      public void Dispose() {
        lostConnection.DisposeIfNotNull();
        opponentQuit.DisposeIfNotNull();
        quitConfirm.DisposeIfNotNull();
      }

      /// <summary>
      /// The chain prepares the dialog, clears any quit confirmation, displays the dialog and only
      /// then restores input that the calling view method disabled.
      /// </summary>
      public void LostConnection(ConnectionTypes connectionType, Action onContinue) {
        lostConnection = v.screenFactory.CreateLostConnection(true, connectionType, onContinue);
        lostConnection.ZOrder = zorder;

        Chains.Start.With(lostConnection.Prepare)
              .Then(HideQuitConfirmIfRequired)
              .Then(lostConnection.Display)
              .Then(v.EnableInput)
              .Run();
      }

      public void P2Disconnected(string opponentName, Action onContinue) {
        opponentQuit = v.screenFactory.CreateOpponentQuit(opponentName, true, onContinue);
        opponentQuit.ZOrder = zorder;

        Chains.Start.With(opponentQuit.Prepare)
              .Then(HideQuitConfirmIfRequired)
              .Then(opponentQuit.Display)
              .Then(v.EnableInput)
              .Run();
      }

      /// <summary>
      /// With no confirmation open it continues at once. Otherwise it waits for the confirmation's
      /// out-animation and disposal before continuing.
      /// </summary>
      private void HideQuitConfirmIfRequired(Action oc) {
        if (quitConfirm == null) {
          oc.Invoke();
          return;
        }

        quitConfirm.AnimateOut(() => {
                                 quitConfirm.Dispose();
                                 oc.Invoke();
                               });
      }
    }

    /// <summary>
    /// Base for the skin reveal. It cycles random skins on a new graphic, then settles on the
    /// target skin. Subclasses decide what happens after the reveal.
    /// </summary>
    private abstract class SkinRotator : ISkinRotator,
                                         IDisposable {
      private readonly IMaterialis       material;
      protected readonly  IInstance      instance;
      private readonly Graphic     outline;

      protected readonly  MatchResultsView   v;

      protected readonly SkinRotatorVM vm;
      protected Graphic skinGraphic;

      protected SkinRotator(MatchResultsView v, SkinRotatorVM vm, IInstance instance, Graphic outline) {
        this.v          = v;
        this.vm         = vm;
        this.instance   = instance;
        this.outline    = outline;
        material        = new Materialis(shaders.AlphaSelfIllumColourCombine, textures.Atlases.BatSkinSelector).Retain();
      }

      public abstract void Animate(Action oc);

      /// <summary>
      /// Releases its own material, disposes the badge-area instance it was given, then lets
      /// subclasses dispose their extra widgets.
      /// </summary>
      public void Dispose() {
        material.Release();
        instance.Dispose();
        OnDispose();
      }

      private void SetSprite(Sprite sprite) {
        skinGraphic.Sprite = sprite;
        skinGraphic.LocalScale *= 1.5f;
      }

      protected virtual  void OnDispose() { }

      /// <summary>
      /// Coroutine: 15 random sprites at 0.1 s each give roughly 1.5 s of spinning on a graphic at
      /// 0.65 alpha. Then the outline turns white, the lucky dip alert is cut off, the target skin
      /// is shown and the callback runs.
      /// </summary>
      protected  IEnumerator StartRotation(Action oc) {
        skinGraphic     = ScreenComponents.AddGraphic(instance, material.Material, null, default(Point), null, Vector3.zero, 2, 1, "Skin Badge Graphic");
        var z = skinGraphic.LocalZ;
        skinGraphic.SetAlpha(0.65f, false);
        skinGraphic.LocalPosition = new Vector3((SX)(7), (SY)(11), z);

        for (var i = 0; i < 15; i++) {
          SetSprite(vm.GetRandomSprite());
          yield return new WaitForSeconds(0.1f);
        }

        outline.Sprite = BatSkinSelectorAtlas.CircleWhite;
        outline.LocalScale *= 1.5f;

        // Silences the alert from ShowLuckyDip if it is still sounding when the spin lands.
        v.luckyDipAlertSoundEffect.Stop();

        SetSprite(vm.TargetSprite);
        oc.Invoke();
      }
    }

    /// <summary>
    /// Player 1's reveal ends with a clickable skin, restored input, an optional "New" label and a
    /// flashing highlight.
    /// </summary>
    private class P1SkinRotator : SkinRotator {
      private Flasher flasher;
      private Label   label;

      public P1SkinRotator(MatchResultsView v, SkinRotatorVM vm, IInstance instance, Graphic outline) : base(v, vm, instance, outline) { }

      /// <summary>
      /// The win sound plays for a new skin and the lose sound for one already owned. The rotation
      /// starts at the same time.
      /// </summary>
      public override void Animate(Action oc) {
        PlayLuckyDipSound();

        Chains.Start.Call(StartRotation)
              .Then(() => {
                      // Clicking only asks the presenter for a change. The card is updated when
                      // the presenter calls UpdateP1BatSkin.
                      skinGraphic.MakeClickable(OnSkinClicked);
                      v.EnableInput();
                      DisplayNewIfRequired();
                      FlashTargetedSkin();
                      oc.Invoke();
                    })
              .Run();
      }

      protected override void OnDispose() {
        flasher.DisposeIfNotNull();
        label.DisposeIfNotNull();
      }

      private void DisplayNewIfRequired() {
        if (!vm.IsNew)
          return;

        // Tilted label over the skin graphic, shown only when the unlocked skin is new.
        label = Label.Create("New Label", v.translation.New.Text, font: Fonts.CooperBlackBt, fontSize: (SX)(30), parent: instance, position: new SPoint(38, 17), zindex: 5 + Label.AddZIndexDebugValue(0.1f), width: (SX)(99), textAnchor: TextAnchor2.TopCenter, alignment: TextAlignment2.Center, overflowX: TextOverflowX.Aposiopesis, strokeSize: (SX)(2));
        label.SetRotation(-4.7f, 180, 180 + 22);
      }

      private void FlashTargetedSkin() {
        flasher = new Flasher(skinGraphic, 1000, 0.35f, 1, 0.6f, 1);
        // Started without waiting, so the callback right after it does not wait for the flashing.
        flasher.Flash().Asynchronously();
      }

      private void OnSkinClicked() {
        // ToggleSkinId returns the skin id to request next, which is passed straight to the
        // presenter.
        var skin = vm.ToggleSkinId();
        v.presenter.RequestChangeSkin(skin);
      }

      private void PlayLuckyDipSound() {
        if (vm.IsNew)
          v.luckyDipWinSoundEffect.Play();
        else
          v.luckyDipDisposeSoundEffect.Play();
      }
    }

    /// <summary>
    /// Watermark plus badge graphic. The badge uses a vertical-alpha shader whose _MaxY value sets
    /// how much of it shows.
    /// </summary>
    private class PrestigeBadge : IDisposable {
      private readonly Graphic        badge;
      private readonly IMaterialis    prestigeMaterial;
      private readonly IMaterialis    prestigeOpacityMaterial;
      private readonly bool           shouldHide;
      private readonly PrestigeBadgeVM vm;
      private readonly Graphic        watermark;

      public PrestigeBadge(PrestigeBadgeVM vm, bool shouldHide, IInstance instance) {
        this.vm = vm;
        this.shouldHide = shouldHide;
        prestigeMaterial = new Materialis(shaders.AlphaSelfIllum, textures.Atlases.BatSkinSelector).Retain();
        prestigeOpacityMaterial = new Materialis(shaders.Custom.VerticalAlpha, textures.Atlases.BatSkinSelector).Retain();
        // Overwritten straight away by the PrestigePoints call at the end of the constructor.
        prestigeOpacityMaterial.SetFloat("_MaxY", 1);
        watermark = ScreenComponents.AddGraphic(instance, prestigeMaterial.Material, BatSkinSelectorAtlas.PrestigeBadgeWatermark, new SPoint(6, 10), null, Vector3.zero, 2, 1, "Prestige Badge Watermark");
        badge = ScreenComponents.AddGraphic(instance, prestigeOpacityMaterial.Material, BatSkinSelectorAtlas.PrestigeBadge, new SPoint(17, 37), null, Vector3.zero, 3, 1, "Prestige Badge");

        // Starts the fill at the player's prestige from before the match.
        PrestigePoints(vm.PrestigeBeforeMatch);
      }

      public void Dispose() {
        prestigeMaterial.Release();
        prestigeOpacityMaterial.Release();
        watermark.Dispose();
        badge.Dispose();
      }

      /// <summary>
      /// Acts only on badges that will be hidden, writing the raw tween value to _MaxY during the
      /// watermark step.
      /// </summary>
      public void FullPrestigePoints(uint value) {
        if (!shouldHide)
          return;

        prestigeOpacityMaterial.SetFloat("_MaxY", value);
      }

      public void HideIfRequired() {
        if (shouldHide)
          Dispose();
      }

      /// <summary>
      /// The view model normalises the prestige, then Denorm is applied with bounds 1 and 0 before
      /// the result reaches _MaxY.
      /// </summary>
      public void PrestigePoints(uint value) {
        var v = Lanrimex.Core.Extensions.NumberExtensions.Denorm(vm.Normalise(value), 1, 0);
        prestigeOpacityMaterial.SetFloat("_MaxY", v);
      }
    }

    /// <summary>
    /// Player 2's reveal ends at full opacity with no click handling, since only the local player
    /// can change skin.
    /// </summary>
    private class P2SkinRotator : SkinRotator {
      public P2SkinRotator(MatchResultsView v, SkinRotatorVM vm, IInstance instance, Graphic outline) : base(v, vm, instance, outline) { }

      public override void Animate(Action oc) {
        Chains.Start.Call(StartRotation)
              .Then(() => {
                      skinGraphic.SetAlpha(1, false);
                      oc.Invoke();
                    })
              .Run();
      }
    }

    /// <summary>
    /// Lucky dip flash shown in a player's badge area. It shows a graphic, label and alert, then
    /// pulses the material's _Multiplier for 0.4 s.
    /// </summary>
    private class LuckyDip : ILuckyDip {
      private readonly IInstance     instance;
      private readonly IMaterialis   material;
      private readonly bool          shouldIdle;
      private readonly MatchResultsView v;
      private Graphic   graphic;
      private Label     luckyDipLabel;

      public LuckyDip(MatchResultsView v, IInstance instance, bool shouldIdle) {
        this.v         = v;
        this.instance  = instance;
        this.shouldIdle   = shouldIdle;

        material = new Materialis(shaders.AlphaSelfIllumColourMultiplier, textures.Atlases.BatSkinSelector).Retain();
      }

      public void Animate(Action oc) {
        // Used for player 1 only, as set by BadgeWidget from the view model.
        if (shouldIdle)
          v.p1PlayerCard.Kuto.Idle();

        Chains.Start.With(ShowLuckyDip)
              .Then(RampLuckyDip)
              .Then(oc)
              .Run();
      }

      /// <summary>
      /// The graphic and label exist only after ShowLuckyDip, hence the null checks.
      /// </summary>
      public void Dispose() {
        material.Release();
        if (graphic != null)
          graphic.Dispose();
        if (luckyDipLabel != null)
          luckyDipLabel.Dispose();
      }

      private void RampLuckyDip(Action oc) {
        const float min = 0;
        const float max = 1;

        // Linear tween from 0 to 1. Below 0.34 the value is divided by 0.33 and given bounds 1 to
        // 1.5. Above that, (v - 0.34) / 0.66 is given bounds 1.5 to 1. So v 0.165 and v 0.67 both
        // pass 0.5, once in each half.
        graphic.ValueTo(min, max, (i, v) => {

                                    if (v < 0.34f) {
                                      var x = NumericExtensions.Denorm(v / 0.33f, 1, 1.5f);
                                      material.SetFloat("_Multiplier", x);
                                    }
                                    else {
                                      var x = NumericExtensions.Denorm((v - 0.34f) / 0.66f, 1.5f, 1f);
                                      material.SetFloat("_Multiplier", x);
                                    }
                                  },
                        onComplete: oc,
                        easeType: iTween.EaseType.linear,
                        time: 0.4f);
      }

      private void ShowLuckyDip() {
        // Both players' lucky dips share this one effect. Stopping before playing restarts it
        // instead of letting it run on.
        v.luckyDipAlertSoundEffect.Stop();
        v.luckyDipAlertSoundEffect.Play();
        graphic = ScreenComponents.AddGraphic(instance, material.Material, BatSkinSelectorAtlas.LuckyDip, new SPoint(6, 10), null, Vector3.zero, 2, 1, "Lucky Dip Graphic");
        luckyDipLabel = Label.Create("Lucky Dip Text", v.translation.LuckyDip.Text, font: Fonts.CooperBlackBt, fontSize: (SX)(20), parent: instance, position: new SPoint(60, 79), zindex: 2 + Label.AddZIndexDebugValue(0.1f), width: (SX)(72), textAnchor: TextAnchor2.TopCenter, alignment: TextAlignment2.Center, overflowX: TextOverflowX.Visible, strokeSize: (SX)(2.2f), minSize: 0.8f);
      }
    }

    /// <summary>
    /// One bonus line: a 150-wide title in the middle and two empty 60-wide value labels that
    /// PlayerAnimator fills later. Only the value labels are exposed. The title label is parented
    /// to the panel and not referenced again.
    /// </summary>
    private class BonusRow {
      public BonusRow(MatchResultsView v, string text, Point titlePos, Point p1Pos, Point p2Pos, IFont font = null,
                      float? fontSize = null, float strokeSize = 0) {
        Label.Create("Title {0}".Fill(text), text, font: font ?? Fonts.BradleyHandBold, fontSize: fontSize ?? (SX)(22), parent: v.panel, position: titlePos, strokeSize: strokeSize, zindex: 3 + Label.AddZIndexDebugValue(0.1f), width: (SX)(150), overflowX: TextOverflowX.Aposiopesis, alignment: TextAlignment2.Center);
        P1    = Label.Create("Left {0}".Fill(text), string.Empty, font: font ?? Fonts.BradleyHandBold, fontSize: fontSize ?? (SX)(22), parent: v.panel, position: p1Pos, strokeSize: strokeSize, zindex: 2 + Label.AddZIndexDebugValue(0.1f), width: (SX)(60), overflowX: TextOverflowX.Aposiopesis, alignment: TextAlignment2.Center);
        P2    = Label.Create("Right {0}".Fill(text), string.Empty, font: font ?? Fonts.BradleyHandBold, fontSize: fontSize ?? (SX)(22), parent: v.panel, position: p2Pos, strokeSize: strokeSize, zindex: 2 + Label.AddZIndexDebugValue(0.1f), width: (SX)(60), overflowX: TextOverflowX.Aposiopesis, alignment: TextAlignment2.Center);
      }

      public Label P1 { get; private set; }
      public Label P2 { get; private set; }
    }

    /// <summary>
    /// Lays the four rows down the panel at y 154, 186, 218 and 260. The total row is upper-cased
    /// in a larger font. The label arrays' order fixes which row each PlayerAnimator index targets.
    /// </summary>
    private class BonusRows {
      public BonusRows(MatchResultsView v) {
        WinnerRow     = new BonusRow(v, v.translation.Winner.Text, new SPoint(191, 154), new SPoint(75, 154), new SPoint(311, 154));
        GoodSportRow  = new BonusRow(v, v.translation.GoodSport.Text, new SPoint(190, 186), new SPoint(75, 186), new SPoint(311, 186));
        LevelBonusRow = new BonusRow(v, v.translation.LevelBonus.Text, new SPoint(194, 218), new SPoint(75, 218), new SPoint(311, 218));
        TotalRow      = new BonusRow(v, v.translation.Total.Text.ToUpper(), new SPoint(194, 260), new SPoint(75, 260), new SPoint(311, 260), fontSize: (SX)(30), strokeSize: (SX)(2.5f), font: Fonts.CooperBlackBt);

        P1Labels = new[] { WinnerRow.P1, GoodSportRow.P1, LevelBonusRow.P1, TotalRow.P1 };
        P2Labels = new[] { WinnerRow.P2, GoodSportRow.P2, LevelBonusRow.P2, TotalRow.P2 };
      }

      public BonusRow TotalRow { get; private set; }
      public BonusRow GoodSportRow { get; private set; }
      public BonusRow LevelBonusRow { get; private set; }
      public Label[] P1Labels { get; private set; }
      public Label[] P2Labels { get; private set; }
      public BonusRow WinnerRow { get; private set; }
    }
  }
}
