/*
 * Drives the camera and bracket tree for each knockout round. A round's Prepare method rebuilds
 * the resources, panel and tree. It then places the camera at the pose where the previous round's
 * animation ended. The matching Animate method tweens the camera over 0.9 s to the current round's
 * look-at point while the tree reveals that round. Every Prepare method creates treeView, so one
 * must run before any Animate method. The group stage gets a continue panel and the later rounds a
 * play panel.
 */
namespace Dalvitro.Unity.TTT.UI.Knockout.Vertical
{
	using System;
	using static Audio.Sfx;
	using Chains;
	using Extensions;
	using Dalvitro.Unity.Widgets;
	using Scenes.MainMenu.Widgets;
	using Translations.Screens.Widget;
	using UnityEngine;
	using Unity.Extensions;
	using EaseType = global::iTween.EaseType;
	using Quaternion = UnityEngine.Quaternion;
	using Vector3 = UnityEngine.Vector3;

	public class KnockoutVerticalView : KnockoutViewBase
	{
		KnockoutVerticalTreeView treeView;

		public KnockoutVerticalView(Action requestContinue, Action requestPlay, Action requestQuit, IKnockoutVerticalTranslations translations)
			: base(translations)
		{
			this.requestContinue = requestContinue;
			this.requestPlay = requestPlay;
			this.requestQuit = requestQuit;
		}

		/// <summary>
		/// The final uses two camera moves. The first goes high over the tree (y 930) while the
		/// final is shown. After 1 s a second move brings the camera down to a closer view, and
		/// only then is onComplete handed to PostAnimation.
		/// </summary>
		public void AnimateToFinal(Action onComplete)
		{
			Effects.DramaticCamMove().Play();

			camera.RotateTo(x: 65f, y: 2f, time: 0.9f, easeType: EaseType.easeInOutQuad);
			camera.MoveTo(onComplete: null, position: new Vector3(-5.8f, 930f, -240f), time: 0.9f, easeType: EaseType.easeInOutQuad);

			treeView.ShowFinal();

			Wait.For(1.0f).Then(() =>
			{
				camera.RotateTo(x: 41.7f, y: 0f, z: 0f, time: 0.9f, easeType: EaseType.easeInOutQuad);
				camera.MoveTo(onComplete: null, position: new Vector3(-5.8f, 405.5f, -6.3f), time: 0.9f, easeType: EaseType.easeInOutQuad);

				PostAnimation(onComplete);
			});
		}

		/// <summary>
		/// The group stage completes differently from the other rounds. After 0.9 s, matching the
		/// tween time, it animates the quit and right panels in and calls onComplete directly
		/// instead of going through PostAnimation.
		/// </summary>
		public void AnimateToGroupStage(int lookAtIndex, Action onComplete)
		{
			Effects.DramaticCamMove().Play();

			camera.RotateTo(x: 80f, y: 353f, time: 0.9f, easeType: EaseType.easeInOutQuad);
			camera.MoveTo(onComplete: null, position: treeView.Groups[lookAtIndex].LookAtPoint, time: 0.9f, easeType: EaseType.easeInOutQuad);

			treeView.Groups.ForEach(g => g.FadeInText());

			Wait.For(0.9f).Then(() =>
			{
				quitPanel.AnimateIn();
				rightPanel.AnimateIn();

				onComplete();
			});
		}

		public void AnimateToQuarters(int lookAtIndex, Action onComplete)
		{
			Effects.DramaticCamMove().Play();

			camera.RotateTo(x: 110f, y: 0f, time: 0.9f, easeType: EaseType.easeInOutQuad);
			camera.MoveTo(onComplete: null, position: treeView.Quarters[lookAtIndex].LookAtPoint, time: 0.9f, easeType: EaseType.easeInOutQuad);

			treeView.ShowQuarters();
			PostAnimation(onComplete);
		}

		public void AnimateToSemis(int lookAtIndex, Action onComplete)
		{
			Effects.DramaticCamMove().Play();

			// The rotation is relative to the camera's current orientation, so the end pose
			// depends on the (110, 0, 0) that PrepareForSemis sets. PrepareForFinal then restarts
			// from (80, 4.5, 0).
			camera.RotateAdd(x: -30f, y: 4.5f, space: Space.Self, time: 0.9f, easeType: EaseType.easeInOutQuad);
			camera.MoveTo(onComplete: null, position: treeView.Semis[lookAtIndex].LookAtPoint, time: 0.9f, easeType: EaseType.easeInOutQuad);

			treeView.ShowSemis();
			PostAnimation(onComplete);
		}

		public void PrepareForFinal(KnockoutVerticalViewModel model)
		{
			LoadRoundResources(model);
			// The camera restarts from the pose where the previous animation ended: the rotation
			// set up for the semis and the look-at point of the semi the model names as previous.
			camera.Rotation = new Vector3(80f, 4.5f, 0f).ToQuaternion();
			camera.Position = treeView.Semis[model.PreviousLookAtIndex].LookAtPoint;
			title = CreateTitleFinal(instance);
			treeView.ProgressToFinal(model);
			treeView.Final.Update(model.Final);
			TickerUnity.Display(model.TickerText);
		}

		public void PrepareForGroupStage(KnockoutVerticalViewModel model)
		{
			// The group stage builds the tree itself instead of calling LoadRoundResources,
			// because it needs the continue panel rather than the play panel.
			treeView = new KnockoutVerticalTreeView(model.TrophyStrategy);

			LoadResources("KnockoutVerticalView");

			title = CreateTitleGroupStage(instance);
			rightPanel = CreateContinuePanel(clearPanelYFromBottom, requestContinue);

			treeView.ProgressToGroupStage(model);

			TickerUnity.Display(model.TickerText);
		}

		public void PrepareForQuarters(KnockoutVerticalViewModel model)
		{
			LoadRoundResources(model);
			// (80, 353, 0) is the target rotation of AnimateToGroupStage, so the quarters start
			// where the group-stage screen ended.
			camera.Rotation = new Vector3(80f, 353f, 0f).ToQuaternion();
			camera.Position = treeView.Groups[model.PreviousLookAtIndex].LookAtPoint;
			title = CreateTitleQuarterFinal(instance);
			treeView.ProgressToQuarters(model);
			TickerUnity.Display(model.TickerText);
		}

		public void PrepareForSemis(KnockoutVerticalViewModel model)
		{
			LoadRoundResources(model);
			// (110, 0, 0) is the target rotation of AnimateToQuarters.
			camera.Rotation = new Vector3(110f, 0f, 0f).ToQuaternion();
			camera.Position = treeView.Quarters[model.PreviousLookAtIndex].LookAtPoint;
			title = CreateTitleSemiFinal(instance);
			treeView.ProgressToSemis(model);
			TickerUnity.Display(model.TickerText);
		}

		/// <summary>
		/// treeView stays null until a Prepare method runs, which is why the null-tolerant dispose
		/// is used.
		/// </summary>
		protected override void OnDispose() => treeView.DisposeIfNotNull();

		/// <summary>
		/// This is the setup shared by the quarters, semis and final. It loads resources, wires the
		/// play panel to requestPlay and builds a fresh tree from the model's trophy strategy.
		/// </summary>
		void LoadRoundResources(KnockoutVerticalViewModel model)
		{
			LoadResources("KnockoutVerticalView");

			rightPanel = CreatePlayPanel(clearPanelYFromBottom, requestPlay);
			treeView = new KnockoutVerticalTreeView(model.TrophyStrategy);
		}
	}
}
