/*
 * Runs a single match scene by pairing a GameController, which drives play, with a MatchView,
 * which handles the intro and fly-by. The constructor connects the game controller's events to the
 * supplied callbacks and prepares it. It then creates the view, whose start action runs the
 * StartMatch coroutine, and subscribes to bat-change events. Most public members pass straight
 * through to the game controller or the view. OnDispose undoes the subscription and releases both
 * objects.
 */
using System;
using System.Collections;
using JetBrains.Annotations;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.BroadcastEvents;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Extensions;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Wait = Dalvitro.Unity.Chains.Wait;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
  public class MatchController : Controller
  {
    private readonly IMatchCallbacks callBacks;
    private GameController gameController;
    private MatchView view;

    public MatchController(IInstance overlays, MatchDetails matchDetails, ArenaData arenaData, IMatchCallbacks callBacks, IMatchCompleteStrategy matchCompleteStrategy)
    {
      this.callBacks = callBacks;
      // Every new controller makes player one serve first.
      matchDetails.PlayerToServe = matchDetails.Player1;

      gameController = new GameController(matchDetails, Environment.TableScorer, overlays, matchCompleteStrategy, arenaData, callBacks.FadeScreenOut);
      // EndsHaveChanged is read each time the event fires, not once when it is wired up.
      gameController.ChangeSides += () => callBacks.RotateEnvironment(gameController.EndsHaveChanged);
      gameController.ClearScreen += callBacks.ClearScreen;
      gameController.MatchComplete += OnMatchComplete;
      gameController.PlayerLostMatch += callBacks.PlayerLost;
      gameController.PlayerWonMatch += callBacks.PlayerWon;
      gameController.QuitRequested += callBacks.QuitRequested;
      gameController.ReplayRequested += callBacks.ReplayRequested;
      gameController.RestartRequested += callBacks.RestartRequested;
      gameController.RestoreScreen += callBacks.RestoreScreen;
      // Prepare runs only after every handler is attached, so events raised during preparation
      // still reach the callbacks.
      gameController.Prepare();

      // The view triggers the match start and skip requests; starting runs StartMatch as a
      // coroutine.
      view = new MatchView(matchDetails, () => StartMatch().Asynchronously(), OnSkipFlyByRequested);
      Context.Eventing.SubscribeToEvent<InMatchHumanBatChange>(OnBatChanged);
    }

    public void AnimateForNewMatch()
    {
      view.AnimateForNewMatch();
    }

    public void AnimateForReplay()
    {
      view.AnimateForReplay();
    }

    public void AnimateForRestart()
    {
      view.AnimateForRestart();
    }

    public void AnimateIntoArena()
    {
      view.AnimateIn().Asynchronously();
    }

    public void Pause()
    {
      gameController.Pause();
      view.Pause();
    }

    public void Recover([NotNull] UmpireGameState state)
    {
      gameController.Recover(state);
    }

    public void Resume()
    {
      gameController.Resume();
      view.Resume();
      // Input is enabled after the game and the view resume, so nothing is handled while they are
      // still paused.
      Context.Input.Enable();
    }

    public UmpireGameState SaveState()
    {
      return gameController.SaveState();
    }

    protected override void OnDispose()
    {
      base.OnDispose();
      // Pairs with the subscription in the constructor.
      Context.Eventing.UnsubscribeFromEvent<InMatchHumanBatChange>(OnBatChanged);

      gameController.DisposeIfNotNull();
      // The references are cleared after disposal, so later calls cannot reach the released
      // objects.
      gameController = null;

      view.DisposeIfNotNull();
      view = null;
    }

    private IEnumerator StartMatch()
    {
      callBacks.MatchStarting();
      // Gives MatchStarting 0.05s to take effect before the screen is restored.
      yield return new WaitForSeconds(0.05f);
      callBacks.RestoreScreen();
      gameController.ShowBoostExplanationIfAppropriate(() =>
      {
        // Inside the continuation, bat input and play start before general input is enabled, so no
        // input arrives before the match is running.
        InputDispatcher.Instance.EnableHumanBatInputDetector();
        gameController.StartMatch();
        Context.Input.Enable();
      });
    }

    private void OnBatChanged(InMatchHumanBatChange e)
    {
    }

    private void OnMatchComplete()
    {
      callBacks.MatchComplete();
    }

    private void OnSkipFlyByRequested()
    {
      // Input is disabled before the fly-by is cut short, so taps are ignored during the switch.
      Context.Input.Disable();
      view.SkipFlyBy();
    }

    public void BoostPurchased()
    {
      // After a boost purchase, the in-match counter is refreshed to show the new count.
      gameController.UpdateBoostCounter();
    }
    public void HideBoostMeter()
    {
      gameController.HideBoostMeter();
    }

    public void ShowBoostMeter()
    {
      gameController.ShowBoostMeter();
    }
  }
}
