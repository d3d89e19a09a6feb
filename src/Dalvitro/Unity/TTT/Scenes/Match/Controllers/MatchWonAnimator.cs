/*
 * Plays the match-won sequence: a title naming the winner, a camera and WatchMe move toward one
 * side of the table with a zoom, a dimmed arena, and then the title sliding away. Prepare must be
 * called before Display or Recover, because it creates the title that both use. Display runs the
 * full timed version and then calls onComplete. Recover runs the same move with every duration at
 * zero, so the view goes straight to its end state. Both first push the last game's scores to the
 * TableScorer.
 */
using System;
using System.Collections;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using Object = UnityEngine.Object;
using Resolution = Dalvitro.Unity.Widgets.Resolution;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    public class MatchWonAnimator : IMatchCompleteAnimator
    {
        private readonly string name;
        private readonly SummaryScoreCard scoreCard;
        private readonly TableScorer scorer;
        private bool disposed;
        private Label title;
        /// <summary>
        /// The title's full scale. Prepare shrinks the title to 75% and AnimateIn scales it back to
        /// this value.
        /// </summary>
        private Vector3 titleScale;

        /// <summary>
        /// Fills the translated text with the player name and centres the label horizontally at y
        /// 160. AnimateIn later moves it to y 150.
        /// </summary>
        private static Label CreateTitle(string name)
        {
            var title = TempTranslationsProvider.Get("MatchView.PlayerWins").Fill(name);
            var label = Label.Create(
                name: "Title",
                text: title,
                style: Styles.TitleBlue,
                fontSize: (SX)116f,
                width: (SX)850f,
                zindex: 3+Label.AddZIndexDebugValue(0.1f),
                alignment: TextAlignment2.Center,
                strokeSize: (SX)5f);
            label.X = YScreen.width/2f;
            label.Y = (PY)160f;
            return label;
        }

        public MatchWonAnimator(string name, TableScorer scorer, SummaryScoreCard scoreCard)
        {
            this.name = name;
            this.scorer = scorer;
            this.scoreCard = scoreCard;
        }

        /// <summary>
        /// Timeline: the title fades in over 0.6 s, AnimateIn(1) starts at 0.5 s and itself waits
        /// 1.0 s, then there is a 1 s hold. AnimateOut then starts, and onComplete fires 0.4 s
        /// later, at 2.9 s, while AnimateOut's final fade is still running.
        /// </summary>
        public IEnumerator Display(Action onComplete)
        {
            UpdateTableScorer();
            title.FadeTo(alpha: 1.0f, time: 0.6f, easeType: iTween.EaseType.linear);
            yield return new WaitForSeconds(0.5f);
            yield return AnimateIn(1.0f);
            yield return new WaitForSeconds(1.0f);
            AnimateOut().Asynchronously();
            yield return new WaitForSeconds(0.4f);
            onComplete.InvokeIfNotNull();
        }

        public void Dispose()
        {
            // The flag turns repeated Dispose calls into no-ops.
            if (disposed) return;
            disposed = true;
            title.DisposeIfNotNull();
        }

        public void Prepare()
        {
            title = CreateTitle(name);
            titleScale = title.LocalScale;
            title.LocalScale *= 0.75f;
        }

        /// <summary>
        /// AnimateIn(0) makes every move, zoom and delay zero-length. Unlike Display, it does not
        /// fade the title in.
        /// </summary>
        public IEnumerator Recover()
        {
            UpdateTableScorer();
            AnimateIn(0.0f).Asynchronously();
            yield return new WaitForSeconds(1.0f);
            AnimateOut().Asynchronously();
            yield return new WaitForSeconds(0.4f);
        }

        /// <summary>
        /// t scales every duration. With t = 1 the moves take 1 s, the zoom takes 3.4 s, the arena
        /// fades to 0.2 over 0.7 s, and the table moves after 0.5 s over 0.5 s, giving a total wait
        /// of 1 s. side multiplies each X coordinate, mirroring the target positions.
        /// </summary>
        private IEnumerator AnimateIn(float t)
        {
            var camera = Instances.Common.Camera;
            var watchMe = Instances.Common.WatchMe;
            var side = scorer.GetSide();
            const float zoom = 3.4f;
            float zoomDelay = 0.5f * t;
            float zoomDuration = zoom * t;
            // The target field of view depends on aspect ratio: 48 for 3:2 screens and 43 for the
            // rest.
            var zoomTo = Resolution.SwitchAR(_default: 43, _3to2: 48, _16to9: 43, _wides: 43);
            watchMe.MoveTo(easeType: iTween.EaseType.easeInOutQuad, time: t, position: new Vector3(5.176f * side, 2.709f, 0.079f));
            camera.MoveTo(easeType: iTween.EaseType.easeInOutQuad, time: t, position: new Vector3(2.525f * side, 3.286f, -0.75f));
            camera.Zoom(to: zoomTo, overTime: zoomDuration, easeType: iTween.EaseType.easeInOutQuad, iTweenName: "MatchWinner.Zoom");
            title.MoveTo(easeType: iTween.EaseType.linear, time: t, y: (PY)150f);
            title.ScaleTo(easeType: iTween.EaseType.linear, time: t, scale: titleScale);
            Environment.Arena.FadeTo(time: t*0.7f, multiplier: 0.2f);

            yield return new WaitForSeconds(zoomDelay);
            // The table moves toward the side opposite the one the camera moves to.
            Environment.Table.MoveTo(easeType: iTween.EaseType.linear, time: zoomDelay, x: -side);

            yield return new WaitForSeconds(zoomDelay);
        }

        private IEnumerator AnimateOut()
        {
            // Slides the title one screen width to the left. Half a second later the arena fades
            // back to full over 2 s, but the coroutine ends at 1 s, before that fade is done.
            title.MoveTo(easeType: iTween.EaseType.easeInQuad, time: 0.5f, x: -YScreen.width);
            yield return new WaitForSeconds(0.5f);
            Environment.Arena.FadeTo(2.0f, 1.0f);
            yield return new WaitForSeconds(0.5f);
        }

        private void UpdateTableScorer()
        {
            // Reads the last game played: with GamesPlayed 3 the index is 2. At least one game
            // must have been played.
            var roundNumber = scoreCard.GamesPlayed - 1;

            var output = new SimpleScoreCard(
                scoreCard.P1.GamesWon,
                scoreCard.P1.GamePoints[roundNumber],
                scoreCard.P2.GamesWon,
                scoreCard.P2.GamePoints[roundNumber]);

            scorer.Update(output);
        }
    }
}
