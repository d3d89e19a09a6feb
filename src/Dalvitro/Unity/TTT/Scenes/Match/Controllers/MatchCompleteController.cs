/*
 * Works out the result of a finished match and runs the screens that follow it. The constructor
 * compares the games won by each player. It calls the win or loss callback at once, takes the
 * broadcast and the animator from the strategy, and creates the results screen. Prepare readies
 * both screens. Display then broadcasts, starts the results music after 1.9s, plays the animator
 * after 0.1s, and fades into the results screen. Recover skips the broadcast and waits, and shows
 * the summary straight away.
 */
using System;
using JetBrains.Annotations;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;
using Wait = Dalvitro.Unity.Chains.Wait;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
  public class MatchCompleteController : IDisposable
  {
    private readonly IMatchCompleteAnimator animator;
    private readonly Action broadcast;
    private readonly Action requestScreenFade;
    private readonly IMatchResults resultScreen;
    private bool disposed;

    public MatchCompleteController([NotNull] IMatchCompleteStrategy strategy, [NotNull] TableScorer tableScorer, [NotNull] IScoreCard scoreCard, [NotNull] IPlayer player1,
      [NotNull] IPlayer player2,
      [NotNull] IBat humanBat, Action<IScoreCard> playerWonMatch, Action<IScoreCard> playerLostMatch, Action continueRequested, Action quitRequested, Action<IRestartMatches> replayRequested,
      Action requestScreenFade)
    {
      this.requestScreenFade = requestScreenFade;
      var summaryScoreCard = new SummaryScoreCard(scoreCard);

      // Only a strict lead counts as a win; a tie such as 2–2 takes the loss branch.
      if (scoreCard.P1.Match.GamesWon > scoreCard.P2.Match.GamesWon)
      {
        // Player Won the game.
        playerWonMatch.Invoke(scoreCard);
        broadcast = strategy.BroadcastEventForWin;
        animator = strategy.GetAnimatorForWin(player1.FullName, tableScorer, summaryScoreCard);
      }
      else
      {
        // Player Lost the game.
        playerLostMatch.Invoke(scoreCard);
        broadcast = strategy.BroadcastEventForLoss;
        animator = strategy.GetAnimatorForLoss(player1.FullName, tableScorer, summaryScoreCard, humanBat);
      }

      // Continue first animates the results screen out to the left and then calls
      // continueRequested; restart hands the results screen itself to replayRequested as its
      // IRestartMatches.
      resultScreen = SL.Get<IScreenFactory>().CreateResultsForMatch(player1, player2, summaryScoreCard, quitRequested, () => OnRestart(replayRequested),
        () => OnContinue(continueRequested), strategy.DisplayQuitRestart);
    }

    public void Display()
    {
      // After disposal, nothing is broadcast and no animation is started.
      if (disposed)
        return;

      broadcast.InvokeIfNotNull();
      Wait.For(1.9f).Then(MusicPlayer.Instance.PlayResults);
      // The summary is shown only after the animator's Display coroutine has finished.
      Start.Wait(0.1f).Call(animator.Display).Then(DisplayMatchSummary).Run();
    }

    public void Dispose()
    {
      if (disposed)
        return;

      // Set first so that a second call returns at the guard above.
      disposed = true;
      animator.DisposeIfNotNull();
      resultScreen.DisposeIfNotNull();
    }

    public void Prepare()
    {
      animator.Prepare();
      resultScreen.Prepare();
    }

    public void Recover()
    {
      if (disposed)
        return;

      // Music starts at once here, without the 1.9s delay that Display uses.
      MusicPlayer.Instance.PlayResults();
      animator.Recover().Asynchronously();
      DisplayMatchSummary();
    }

    private void DisplayMatchSummary()
    {
      // The screen fade is requested before the results screen appears, on both the Display and
      // the Recover path.
      requestScreenFade.InvokeIfNotNull();
      resultScreen.Display();
    }

    private void OnContinue(Action onContinue)
    {
      resultScreen.AnimateOutLeftwards(onContinue);
    }

    private void OnRestart(Action<IRestartMatches> restartRequested)
    {
      restartRequested.Invoke(resultScreen);
    }
  }
}
