/*
 * Runs one career match as a throwdown event, either started fresh or recovered from a save, by
 * building a MatchEventController whose callbacks lead back into this class. A win or loss records
 * the result and analytics at once. The career progress screen is only built later, when the
 * controller calls OnContinue and the stored onContinue action runs. Restart and replay requests
 * share one confirmation dialog.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Analytics;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.TTT.Scenes.Match.Views;
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments;
using Exception = System.Exception;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents
{
  public class ThrowDownEvent : CareerEventBase
  {
    private readonly MatchDetails matchDetails;
    private Crowd crowd;
    private ThrowdownMatchCompleteStrategy matchCompleteStrategy;
    private MatchEventController matchEventController;
    private Action onContinue;

    /// <summary>
    /// Restores from a save. If the save was taken while career progress was showing, only the
    /// match environment and the progress screen come back and no crowd is made; otherwise the
    /// crowd and the match itself are recovered.
    /// </summary>
    public ThrowDownEvent(ThrowdownEventGameState state) : base(state, true)
    {
      matchDetails = new MatchDetails(Settings.Career, QuickTipProvider.CreateForCareer(), state.Match.Details, false);
      ConfigureMatchEventController();

      if (state.DisplayingCareerProgress)
      {
        matchEventController.RecoverEnvironment(state.Match);
        RecoverToCareerProgress(state.CareerProgress);
      }
      else
      {
        crowd = new ThrowdownCrowd(matchDetails.ArenaIndex);
        matchEventController.Recover(state.Match);
      }
    }

    /// <summary>
    /// Constructor for a fresh event; the match controller and crowd are not built until
    /// OnStartEvent runs.
    /// </summary>
    public ThrowDownEvent
    (
      Scenes.MainMenu.ViewModels.Career.CareerEventDetails eventDetails,
      MatchDetails matchDetails
    ) : base(eventDetails, true)
    {
      this.matchDetails = matchDetails;
    }

    public override ICareerEventIntro CreateIntro(Action onQuit)
    {
      return new DirectPlayIntroVisualisation();
    }

    /// <summary>
    /// Needs matchEventController, so it works only after the save-state constructor or
    /// OnStartEvent has run; the base overload adds the shared event fields to the same state.
    /// </summary>
    public override EventGameState SaveGameState()
    {
      var state = new ThrowdownEventGameState
      {
        Match = matchEventController.SaveGameState()
      };

      SaveGameState(state);

      return new EventGameState {Throwdown = state};
    }

    protected override void OnDispose()
    {
      crowd.DisposeIfNotNull();
      quitDialog.DisposeIfNotNull();
      matchEventController.DisposeIfNotNull();
    }

    protected override void OnStartEvent()
    {
      matchDetails.Player1 = HumanPlayer.FromSettings();
      matchDetails.TrackTrophies = true;
      matchDetails.Player1MatchPointText = TempTranslationsProvider.Get("CareerEventInGame.FinishHim");

      // Disposes any earlier crowd first, so calling this again does not leave the previous crowd
      // undisposed.
      crowd.DisposeIfNotNull();
      crowd = new ThrowdownCrowd(matchDetails.ArenaIndex);

      ConfigureMatchEventController();

      matchEventController.Display();
    }

    /// <summary>
    /// Wires the match controller to this event's callbacks. Adverts go through the remote-config
    /// bridge for AdPlacement, and the boost popup is turned off.
    /// </summary>
    private void ConfigureMatchEventController()
    {
      matchCompleteStrategy = new ThrowdownMatchCompleteStrategy();

      matchEventController = new MatchEventController
      (
        matchDetails,
        matchCompleteStrategy,
        OnQuitEvent,
        OnRequestRestart,
        OnRequestReplay,
        OnPlayerWonMatch,
        OnPlayerLostMatch,
        OnContinue,
        showAd: startAction =>
          remoteConfigAdvertBridge.ShowAdForPlacement(AdPlacement, startAction),
        showGetBoostPopup: false
      );
    }

    /// <summary>
    /// Before a win or loss onContinue is still null, so this only disables input.
    /// </summary>
    private void OnContinue()
    {
      Context.Input.Disable();
      onContinue.InvokeIfNotNull();
    }

    private void OnPlayerLostMatch(IScoreCard scoreCard)
    {
      Context.Input.Disable();
      OnMatchComplete();
      OnCareerEventComplete();
      OnEventLost();
      analytics.EventCompleted(EventResult.Lost);

      // Deferred until the player continues: shows the defeat screen with no medal and zero
      // reputation, then an advert whose completion displays the progress screen.
      onContinue = () =>
      {
        ShowCareerProgress
        (
          TempTranslationsProvider.Get("CareerEventInGame.Defeated"),
          Medal.None,
          false,
          WiffWaffSays.GetForThrowdown(false)
        );

        careerProgress.SetReputationEarned(0);
        careerProgress.SetAchievementBonus();
        remoteConfigAdvertBridge.ShowAdForPlacement
        (
          AdPlacement,
          () => careerProgress.PrepareAndDisplay()
        );
      };
    }

    private void OnPlayerWonMatch(IScoreCard scoreCard)
    {
      Context.Input.Disable();
      UpdateBestFinish(1);
      OnMatchComplete();
      OnMatchWon(scoreCard, matchDetails);
      OnCareerEventComplete();
      OnEventWon();

      analytics.EventCompleted(EventResult.Won);

      onContinue = () =>
      {
        Trophies.Record.ThrowdownWon();

        // The returned value is what the progress screen reports as reputation earned; the trophy
        // record is only updated once the player continues.
        var bonus = AwardReputationForFinishAndBonus(1, 0);

        ShowCareerProgress
        (
          TempTranslationsProvider.Get("CareerEventInGame.BigWinner"),
          Medal.Gold,
          false,
          WiffWaffSays.GetForThrowdown(true)
        );

        careerProgress.SetReputationEarned(bonus);
        careerProgress.SetAchievementBonus();

        remoteConfigAdvertBridge.ShowAdForPlacement
        (
          AdPlacement,
          () => careerProgress.PrepareAndDisplay()
        );
      };
    }

    private void OnReplayYes(IRestartMatches restarter)
    {
      Context.Input.Disable();
      matchEventController.Replay(restarter, matchCompleteStrategy);
    }

    /// <summary>
    /// Replay and restart use the same dialog and differ only in the confirmed action: Replay
    /// versus NewMatch, with restart also playing the yes sound.
    /// </summary>
    private void OnRequestReplay(IRestartMatches restarter)
    {
      PresentRestartDialog(() => OnReplayYes(restarter));
    }

    private void OnRequestRestart(IRestartMatches restarter)
    {
      PresentRestartDialog(() => OnRestartYes(restarter));
    }

    private void OnRestartYes(IRestartMatches restarter)
    {
      Context.Input.Disable();
      Effects.Yes().Play();
      matchEventController.NewMatch(restarter, matchCompleteStrategy);
    }

    /// <summary>
    /// Keeps the dialog in the inherited restartDialog field, replacing any earlier reference, then
    /// prepares and displays it.
    /// </summary>
    private void PresentRestartDialog(Action onYes)
    {
      restartDialog = SL.Resolver.Get<IScreenFactory>()
        .TempWidgets.CreateCareerEventRestartLegacyDialog
        (
          true,
          onYes
        );

      restartDialog.PrepareAndDisplay();
    }
  }
}
