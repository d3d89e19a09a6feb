/*
 * Builds and drives a countdown timer next to a score panel with a caption and a score label,
 * placed against the right of the usable screen. The constructor only stores its arguments.
 * LoadResources must run before any other member, because it creates the group, timer, panel and
 * both labels the rest rely on. After that, Score sets the score text, the timer methods forward
 * to the CountdownTimer, Hide and Restore tween the group vertically, and the ExpandFor methods
 * widen the panel leftward.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Views
{
	using Dalvitro.Unity.TTT.Atlases;
	using Dalvitro.Unity.TTT.Scenes.Match.Widgets;

	public class CountdownAndScorerView : IDisposable
	{
		//=======================================================================
		// PUBLIC INTERFACE
		//=======================================================================

		// Constructor -------------------------------------------------------

		public CountdownAndScorerView(int targetTime, string scorerText, string initialScoreText, Action onTimerFired, IInstance parent, bool redToGreen)
		{
			this.targetTime      = targetTime;
			this.scorerText      = scorerText;
			this.initialScoreText= initialScoreText;
			this.onTimerFired    = onTimerFired;
			this.parent          = parent;
			this.redToGreen      = redToGreen;
			// width is both the caption's left inset (115 - 20 = 95) and the step each ExpandFor
			// call widens the panel by.
			this.width           = 20f;
		}


		public string Score
		{
			set { labelScore.Text = value; }
		}

		public void AddTime(int t)
		{
			timer.AddTime(t);
		}

		public void Dispose()
		{
			timer.DisposeIfNotNull();
			instance.DisposeIfNotNull();
		}

		/// <summary>
		/// Every digit-count variant runs the same ExpandTo and widens by width regardless of the
		/// count.
		/// </summary>
		public void ExpandForFiveDigits()
		{
			ExpandTo();
		}

		public void ExpandForFourDigits()
		{
			ExpandTo();
		}

		public void ExpandForOneDigits()
		{
			ExpandTo();
		}

		public void ExpandForThreeDigits()
		{
			ExpandTo();
		}

		public void ExpandForTwoDigits()
		{
			ExpandTo();
		}

		public void Hide()
		{
			// Stopping all tweens first cancels any running expansion or earlier hide or restore
			// before the group moves to y -60 scaled units.
			instance.StopAllTweens(false);
			instance.MoveTo(easeType: iTween.EaseType.linear, time: 0.5f, isLocal: true, y: -(float)(SY)60f, name: "HideRestore");
		}

		public void LoadResources()
		{
			instance = new OverlayGroup("CountdownAndScorerView", position: new PPoint(0, 0), parent: parent);

			timer = new CountdownTimer(targetTime, onTimerFired, redToGreen);
			timer.Parent 		= instance;
			timer.LocalPosition = new SPoint(28, 0);

			var material = Materials.OverlayScorerAtlas;

			scorer = Graphic.Create(
				material: material,
				sprite: ScorerAtlas.Soloscorepanel,
				name: "Scorer",
				position: new SPoint(22, -28),
				parent: instance,
				zOrder: -1f
			);

			labelText = Label.Create("LabelText", scorerText,
				font: Assets.Fonts.CooperBlackBt,
				fontSize: (SX)26f,
				parent: instance,
				position: new SPoint(115 - width, 0),
				zindex: 3f + Label.AddZIndexDebugValue(0.1f),
				color: ColorExtensions.FromHex("e1e1e1"),
				textAnchor: TextAnchor2.MiddleLeft,
				alignment: TextAlignment2.Left,
				overflowX: TextOverflowX.ScaledThenHidden,
				strokeSize: (SX)2.6f
			);

			// Places the score 20 scaled units past the caption's measured width, so labelText
			// must already exist.
			labelScore = Label.Create("LabelScore", initialScoreText,
				font: Assets.Fonts.CooperBlackBt,
				fontSize: (SX)34f,
				parent: instance,
				position: new Point(labelText.LocalX + labelText.Size.Width + (SX)20f, -(float)(SY)2f),
				zindex: 3f + Label.AddZIndexDebugValue(0.1f),
				color: ColorExtensions.FromHex("e1e1e1"),
				textAnchor: TextAnchor2.MiddleLeft,
				alignment: TextAlignment2.Left,
				overflowX: TextOverflowX.ScaledThenHidden,
				strokeSize: (SX)3.4f
			);

			// The panel's x scale covers both label widths plus 120 scaled units, and the group is
			// placed so that span plus a 40 margin ends at the usable right edge. For example,
			// widths 100 and 60, with the constants unscaled, give a scale of 280 and a group x of
			// right - 320.
			var scorerScale = labelText.Size.Width + labelScore.Size.Width + (SX)120f;
			scorer.SetLocalScaleX(scorerScale);

			instance.LocalPosition = new Point(Lanrimex.Unity.Core.YScreen.Usable.Right - scorerScale - (SX)40f, -(float)(PY)70f);
		}

		public void Restore()
		{
			instance.StopAllTweens(false);
			instance.MoveTo(easeType: iTween.EaseType.linear, time: 0.5f, isLocal: true, y: (SY)70f, name: "HideRestore");
		}


		public void StartTimer()
		{
			timer.Start();
		}

		public void StopTimer()
		{
			timer.Stop();
		}

		//=======================================================================
		// IMPLEMENTATION
		//=======================================================================

		// Private Methods ---------------------------------------------------

		void ExpandTo()
		{
			// The panel's x scale grows by w at once; then timer, panel and both labels tween w
			// left over 0.1s, and the group also tweens left by w. Targets come from current
			// positions, so a call made mid-expansion starts from wherever the tweens are, and
			// repeated calls add up.
			var w = (SX)width;

			scorer.SetLocalScaleX(scorer.LocalScale.x + w);

			timer.MoveTo(easeType: iTween.EaseType.linear, time: 0.1f, isLocal: true, x: timer.LocalX - w);
			scorer.MoveTo(easeType: iTween.EaseType.linear, time: 0.1f, isLocal: true, x: scorer.LocalX - w);
			labelText.MoveTo(easeType: iTween.EaseType.linear, time: 0.1f, isLocal: true, x: labelText.LocalX - w);
			labelScore.MoveTo(easeType: iTween.EaseType.linear, time: 0.1f, isLocal: true, x: labelScore.LocalX - w);

			instance.MoveTo(instance.LocalX - w, easeType: iTween.EaseType.linear);
		}

		//=======================================================================
		// PRIVATE INTERFACE
		//=======================================================================

		// Fields ------------------------------------------------------------

		readonly string initialScoreText;
		/// <summary>
		/// Set once by the constructor and read only by LoadResources.
		/// </summary>
		readonly Action onTimerFired;
		readonly IInstance parent;
		readonly bool redToGreen;
		readonly string scorerText;
		readonly int targetTime;

		/// <summary>
		/// These stay null until LoadResources runs.
		/// </summary>
		OverlayGroup instance;
		Label labelScore;
		Label labelText;
		CountdownTimer timer;
		readonly float width;
		Graphic scorer;
	}
}
