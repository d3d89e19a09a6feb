/*
 * Plays the multiplayer match-won sequence: a title fades and grows in while the camera, a
 * watch-me object and the table move toward the side given by the scorer, and AnimateOut later
 * slides the title away. Prepare must run first, because it creates the title that Display,
 * AnimateOut and Dispose use. Display updates the scorer from the score card, runs the intro and
 * then calls the completion callback.
 */
using System;
using System.Collections;
using Dalvitro.Unity;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Instances;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.Ui.Orthographic;
using UnityEngine;
using Lanrimex.Core;
using Lanrimex.Unity.Core;
using Environment = Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;
using Resolution = Dalvitro.Unity.Widgets.Resolution;

namespace Dalvitro.Unity.TTT.Multiplayer.Match
{
	public class MultiplayerMatchWonAnimator
	{
		private readonly string text;
		private readonly TableScorer scorer;
		private readonly ISimpleScoreCard scoreCard;
		/// <summary>
		/// Makes a second Dispose call do nothing.
		/// </summary>
		private bool disposed;
		private Label title;
		private Vector3 titleScale;

		private static Label CreateTitle(string text)
		{
			var title = Label.Create(
				         name: "Title",
				         text: text,
				         style: Styles.TitleBlue,
				         fontSize: (SX)132f,
				         zindex: 3f + Label.AddZIndexDebugValue(0.1f),
				         width: (SX)920f,
				         textAnchor: TextAnchor2.MiddleCenter,
				         alignment: TextAlignment2.Center,
				         overflowX: TextOverflowX.Visible,
				         strokeSize: (SX)4f);

			// Centred horizontally; AnimateIn later moves it from 120 to 50 in the same units.
			title.X = YScreen.width / 2f;
			title.Y = (PY)120f;

			return title;
		}

		public MultiplayerMatchWonAnimator(string text, TableScorer scorer, ISimpleScoreCard scoreCard)
		{
			this.text = text;
			this.scorer = scorer;
			this.scoreCard = scoreCard;
		}

		public IEnumerator Display(Action onComplete)
		{
			scorer.Update(scoreCard);

			title.FadeTo(alpha: 1f, time: 0.6f, easeType: iTween.EaseType.linear, includeChildren: true);
			// The fade lasts 0.6 s but only 0.5 s is waited, so it overlaps the start of
			// AnimateIn.
			yield return new WaitForSeconds(0.5f);

			// The 0.85 s wait after this equals the t passed in, and AnimateIn's two waits of 0.5
			// × t add up to the same time.
			yield return AnimateIn(0.85f).Asynchronously();
			yield return new WaitForSeconds(0.85f);

			onComplete.InvokeIfNotNull();
		}

		public void Dispose()
		{
			if (disposed)
				return;

			disposed = true;

			title.DisposeIfNotNull();
		}

		public void Prepare()
		{
			title = CreateTitle(text);
			// The full scale is kept before shrinking to 75%, so AnimateIn can grow the title back
			// to it.
			titleScale = title.LocalScale;
			title.LocalScale *= 0.75f;
		}

		private IEnumerator AnimateIn(float t)
		{
			var camera = Instances.Common.Camera;
			var watchMe = Instances.Common.WatchMe;

			// side multiplies the x targets of the watch-me, camera and table, mirroring them when
			// it changes sign; with side 1 the camera heads to x 2.525 and the table to x -1.
			int side = scorer.GetSide();

			float scorecardScaleIn = 0.5f * t;

			// Picks the zoom field of view by screen aspect ratio from the listed values.
			int targetFov = Resolution.SwitchAR<int>(43, 43, 48, 43, null, null, null, null, null, 43, null);

			watchMe.MoveTo(
				position: new Vector3(x: 5.176f * side, y: 2.709f, z: 0.079f),
				time: t,
				easeType: iTween.EaseType.easeInOutQuad
			);

			camera.MoveTo(
				position: new Vector3(x: 2.525f * side, y: 3.286f, z: -0.75f),
				time: t,
				easeType: iTween.EaseType.easeInOutQuad
			);

			camera.Zoom(targetFov, overTime: t, atTime: 0f, easeType: iTween.EaseType.easeInOutQuad, iTweenName: "MatchWinner.Zoom");

			title.MoveTo(time: t, y: (float)(PY)50f, easeType: iTween.EaseType.linear);
			title.ScaleTo(scale: titleScale, time: t, easeType: iTween.EaseType.linear);

			Environment.Arena.FadeTo(t * 0.7f, 0.2f);

			// With t 0.85, scorecardScaleIn is 0.425: the table waits 0.425 s, then moves for
			// 0.425 s, ending as the camera move ends.
			yield return new WaitForSeconds(scorecardScaleIn);

			Environment.Table.MoveTo(
				time: scorecardScaleIn,
				x: -side,
			     easeType: iTween.EaseType.linear
			);

			yield return new WaitForSeconds(scorecardScaleIn);
		}

		public IEnumerator AnimateOut()
		{
			// Moves the title to minus one screen width, off the left edge, before the arena fade
			// starts.
			title.MoveTo(x: -YScreen.width, time: 0.5f, easeType: iTween.EaseType.easeInQuad);
			yield return new WaitForSeconds(0.5f);

			Environment.Arena.FadeTo(2f, 1f);

			yield return new WaitForSeconds(0.5f);
		}
	}
}
