/*
 * Plays the end-of-match sequence for a league that was won even though the last match was lost.
 * Three title labels fade and slide in a timed order, and then a TrophyOnTableAnimator brings in
 * the trophy, its shadow and a continue button. The constructor gives that animator a score card
 * with one game taken off player two's tally. Prepare must run before Display, because Display
 * uses the titles and the trophy parts that Prepare creates. The continue button and the native
 * back key both lead to OnContinue, which animates out and then calls the callback that Display
 * stored.
 */
using System;
using System.Collections;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
  public class LeagueWonAfterLosingLastMatchAnimator : IMatchCompleteAnimator
  {
    private readonly TrophyOnTableAnimator animator;
    private readonly INativeBackListener backListener;
    private readonly ITournamentWonAnimationStrategy strategy;
    private readonly TableScorer scorer;

    private ClearPanel continueButton;
    private bool disposed;
    private Action onComplete;
    private float sideMultiplier;
    private Label title1;
    private Label title2;
    private Label title3;

    public LeagueWonAfterLosingLastMatchAnimator(TableScorer scorer, SummaryScoreCard scoreCard, ITournamentWonAnimationStrategy strategy)
    {
      this.scorer = scorer;
      this.strategy = strategy;
      // Index of the final game in the per-game points arrays; with 3 games played this reads
      // index 2, so at least one game must have been played.
      int lastGame = scoreCard.GamesPlayed - 1;
      // Player two's games won is lowered by one, so a count of 2 becomes 1 on the card the trophy
      // animator shows; the points are those of the last game only.
      var _ = new SimpleScoreCard(scoreCard.P1.GamesWon, scoreCard.P1.GamePoints[lastGame], scoreCard.P2.GamesWon - 1, scoreCard.P2.GamePoints[lastGame]);
      animator = new TrophyOnTableAnimator(scorer, _, strategy);
      backListener = SL.Get<INativeBackListener>();
    }

    public IEnumerator Display(Action onComplete)
    {
      // Input stays off for the whole title sequence; nothing in this class turns it back on.
      Context.Input.Disable();
      this.onComplete = onComplete;
      // Back acts like continue; OnContinue pops this entry, and Dispose removes it if continue
      // was never reached.
      backListener.Push(OnContinue);
      animator.UpdateTableScorer();
      title1.FadeTo(1, easeType: iTween.EaseType.linear, time: 0.6f);
      // Title one fades in over 0.6s and is held until 1.2s, then it slides left by a full screen
      // width, clearing the centre spot that title three uses.
      yield return new WaitForSeconds(1.2f);
      title1.MoveTo(easeType: iTween.EaseType.easeOutQuad, time: 0.6f, x: title1.X - YScreen.width);
      yield return new WaitForSeconds(0.2f);
      title2.FadeTo(1, easeType: iTween.EaseType.linear, time: 0.6f);
      yield return new WaitForSeconds(0.7f);
      title3.FadeTo(1, easeType: iTween.EaseType.linear, time: 0.6f);
      yield return new WaitForSeconds(0.8f);
      title2.FadeTo(0, easeType: iTween.EaseType.linear, time: 0.3f);
      // Title two fades out while it drops to a scaled y of -200, just as title three has finished
      // appearing.
      title2.MoveTo(easeType: iTween.EaseType.linear, time: 0.4f, y: -(float)(SX)200f);
      // Waits until the trophy animation has fully played in.
      yield return animator.AnimateIn().Asynchronously();
    }

    public void Dispose()
    {
      // A repeated Dispose returns here, so nothing is released twice.
      if (disposed)
        return;

      disposed = true;
      backListener.EnsureNot(OnContinue);
      animator.DisposeIfNotNull();
      continueButton.DisposeIfNotNull();
      title1.DisposeIfNotNull();
      title2.DisposeIfNotNull();
      title3.DisposeIfNotNull();
    }

    public void Prepare()
    {
      title1 = CreateTitle1();
      title2 = CreateTitle2();
      title3 = CreateTitle3();
      // The scale is read before title three is shrunk below, so the animator gets the full-size
      // scale and can grow the label back to it.
      animator.TitleScale = title3.LocalScale;

      sideMultiplier = scorer.GetSide();
      var trophy = strategy.CreateTrophy(sideMultiplier);
      var shadow = strategy.CreateShadow();

      const float shrink = 0.75f;
      title3.LocalScale *= shrink;

      continueButton = ClearPanel.CreateContinue(OnContinue);

      animator.ContinueButton = continueButton;
      animator.Shadow = shadow;
      animator.SideMultiplier = sideMultiplier;
      // The animator's headline is the "won the league" label, not the first title.
      animator.Title1 = title3;
      animator.Trophy = trophy;

      // Detaching the shadow means the height of 2.269 and the zeroed x rotation are set without
      // being offset by a parent transform; it starts fully transparent.
      shadow.GameObject.transform.parent = null;
      shadow.Position = shadow.Position.SetY(2.269f);
      shadow.Rotation = shadow.Rotation.eulerAngles.SetX(0).ToQuaternion();
      shadow.SetAlpha(0, false);
    }

    public IEnumerator Recover()
    {
      // Nothing is restored here; the sequence is not replayed.
      yield break;
    }

    private void OnContinue()
    {
      Context.Input.Disable();
      backListener.Pop(OnContinue);
      // Hands the callback that Display stored to the out animation.
      animator.AnimateOut(onComplete).Asynchronously();
    }

    private static Label CreateTitle1()
    {
      var label = Label.Create("Title", TempTranslationsProvider.Get("LeagueWonAfterLosingLastMatchAnimator.YouLost"), Styles.TitleSilver, fontSize: (float)(SX)102f,
        zindex: 3 + Label.AddZIndexDebugValue(0.1f), textAnchor: TextAnchor2.RenderedTopCenter, strokeSize: (float)(SX)3f);
      // Titles one and three share the centred x and the y of 120; title one has slid away before
      // title three fades in.
      label.X = YScreen.width / 2f;
      label.Y = (float)(PY)120f;
      return label;
    }

    private static Label CreateTitle2()
    {
      var label = Label.Create("Title2", TempTranslationsProvider.Get("LeagueWonAfterLosingLastMatchAnimator.But"), Styles.TitleBlue, fontSize: (float)(SX)77f,
        zindex: 3 + Label.AddZIndexDebugValue(0.1f), tracking: 7.5833335f, textAnchor: TextAnchor2.RenderedTopCenter, strokeSize: (float)(SX)3.0800002f);
      label.X = YScreen.width / 2f;
      label.Y = (float)(PY)40f;
      return label;
    }

    private static Label CreateTitle3()
    {
      var label = Label.Create("Title3", TempTranslationsProvider.Get("LeagueWonAfterLosingLastMatchAnimator.YouWonTheLeague"), Styles.TitleBlue, fontSize: (float)(SX)102f,
        zindex: 3 + Label.AddZIndexDebugValue(0.1f), tracking: 10.045455f, textAnchor: TextAnchor2.RenderedTopCenter, strokeSize: (float)(SX)4.08f);
      label.X = YScreen.width / 2f;
      label.Y = (float)(PY)120f;
      return label;
    }
  }
}
