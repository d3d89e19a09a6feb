/*
 * Shows a modal panel that reports reputation. The black panel slides in, the earned value fades
 * in, and the total counts up digit by digit while rView fills from the starting to the final
 * normalised value. OnPrepare builds every widget from the AdRewardVM. OnDisplay fades in the
 * modal and starts the UpdateStats coroutine one second later. AnimateOut slides the panel away.
 * The disposed flag is checked after waits so coroutines stop once OnDispose runs, and
 * eventUnlocked stops the new-event badge from being shown twice.
 */
using System;
using System.Collections;
using EaseType = iTween.EaseType;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using static Dalvitro.Unity.TTT.Widgets.Fade;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using WaitForSeconds = UnityEngine.WaitForSeconds;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.UI.AdReward
{
	public class AdRewardView : View<AdRewardPresenter>, IAdRewardPresentable, IAdReward
	{
		/// <summary>
		/// Z order passed to the modal fade in OnDisplay.
		/// </summary>
		private const int Z = 12;

		private readonly IAdRewardTranslations translations;
		private readonly AdRewardVM vm;

		private OverlayGroup instance;

		private IMaterialis iconMaterial;
		private Graphic icon;
		private Panel panel;

		private IInstance reputationEarned;
		private Label totalReputation;
		private ReputationRView rView;

		/// <summary>
		/// Set by ShowUnlocked; both callers check it, so the badge and its sound appear at most
		/// once.
		/// </summary>
		private bool eventUnlocked;
		/// <summary>
		/// Set at the start of OnDispose; coroutines test it after each wait and end early.
		/// </summary>
		private bool disposed;
		private Label newEvent;
		private IModalToken fadeToken;

		private static ReputationRView CreateRView(IInstance parent, float r)
		{
			var rView = ReputationRView.CreateLargeView(parent);
			rView.LocalPosition = new Vector3(820.SX(), 210.SY(), 2);
			rView.Value = r;

			return rView;
		}

		public AdRewardView(AdRewardVM vm, AdRewardPresenter presenter, IAdRewardTranslations translations) : base(presenter)
		{
			this.vm = vm;
			this.translations = translations;

			// The presenter gets a reference back to this view. The back button runs the same
			// continue handler that OnDisplay hands to the fade.
			presenter.View = this;

			RegisterBackButtonAction(OnRequestedContinue);
		}

		public void AnimateOut(Action oc)
		{
			Dalvitro.Unity.TTT.Audio.Sfx.Effects.OptionsOverlayClose().Play(0);

			// Input stays off while the panel slides out. The tween's completion restores it and
			// then runs oc.
			DisableInput();

			// The modal fades out over 0.4 s while the panel moves over 0.5 s.
			fadeToken.FadeOutAndDispose(0, 0.4f);

			panel.MoveOffScreenRight(easeType: EaseType.easeOutQuad, time: 0.5f, onComplete: () =>
			{
				EnableInput();
				oc?.Invoke();
			});
		}

		protected override void OnDisplay(Action oc)
		{
			DisableInput();

			// The fade receives presenter.OnRequestedContinue as its handler, so that dismissal
			// goes straight to the presenter.
			fadeToken = Fade.GoModalWithGraphic(0, 0.4f, 0.8f, Z, presenter.OnRequestedContinue, null);

			Dalvitro.Unity.TTT.Audio.Sfx.Effects.OptionsOverlayOpen().Play(0);

			panel.MoveTo(easeType: EaseType.easeOutQuad, time: 0.5f, x: panel.X + 28.SX());

			// After one second the stats coroutine starts without being awaited. Input is then
			// re-enabled and oc runs before the counting ends.
			Wait.For(1).Then(() =>
			{
				UpdateStats().Asynchronously();
				EnableInput();
				oc?.Invoke();
			});
		}


		protected override void OnDispose()
		{
			// The flag is set before widgets are disposed, so a running coroutine bails out at its
			// next check instead of touching disposed labels.
			disposed = true;

			fadeToken.DisposeIfNotNull();
			iconMaterial.DisposeIfNotNull();
			panel.DisposeIfNotNull();
			reputationEarned.DisposeIfNotNull();
			totalReputation.DisposeIfNotNull();
			rView.DisposeIfNotNull();
			panel.DisposeIfNotNull();
			icon.DisposeIfNotNull();
			instance.DisposeIfNotNull();
		}

		protected override void OnPrepare()
		{
			instance = new OverlayGroup(nameof( AdRewardView ), null, new PPoint(0, 0));

			panel = Panel.CreateBlack(new SPoint(28, 150), 25, 9, instance, "BlackPanel", 13);
			// rView starts at the starting value, and AnimateTotalReputation steps it to the final
			// one.
			rView = CreateRView(panel, vm.NormalisedStartingReputation);

			var label = CreateLabel(0);
			var label2 = CreateLabel(1);

			// Value positions depend on each label's width, so the labels are created first.
			reputationEarned = CreateValue(0, label);
			totalReputation = CreateValue(1, label2);

			// Both values stay hidden: UpdateStats fades in the earned value and
			// AnimateTotalReputation reveals the total.
			reputationEarned.SetAlpha(0, false);
			totalReputation.SetAlpha(0, false);

			//Moves it out of the way
			panel.X = -YScreen.width;

			// The material is retained here and released in OnDispose.
			iconMaterial = new Materialis(Shaders.AlphaSelfIllumAlphaCombine, Textures.DialogTick).Retain();

			icon = Graphic.Create(iconMaterial.Material, Sprite.CreateScaled((SX)0, (SY)0, (SX)120, (SY)121), null, "Icon", new Point(panel.Size.Width/2, 0), zOrder: 5, parent: panel, pivot: GuiPivotPoints.MiddleCentre);
			Label.Create("Title", translations.DialogTitle.Text, font: Fonts.CooperBlackBt, fontSize: 38.SX(),
				parent: panel, position: new Point(panel.Size.Width / 2, 55.SY()), zindex: 6, 
				alignment: TextAlignment2.Center, textAnchor: TextAnchor2.MiddleLeft, tracking: 3.4f.SX());
		}


		private void OnRequestedContinue()
		{
			presenter.OnRequestedContinue();
		}

		private Label CreateLabel(int index)
		{
			string text = vm.Lines[index].Label;
			// Rows sit 56 units apart before SY scaling: row 0 at 115, row 1 at 171.
			var y = ( 115 + index * 56 ).SY();

			var label = Label.Create("Label_{0}".Fill(index), text, font: Fonts.CooperBlackBt,
				fontSize: 34.SX(), parent: panel, position: new Point(56.SX(), y), zindex: 2 + Label.AddZIndexDebugValue(0.1f),
				color: Color.white, alignment: TextAlignment2.Left, textAnchor: TextAnchor2.MiddleCenter,
				overflowX: TextOverflowX.Visible, tracking: 3.4f.SX());

			return label;
		}

		private Label CreateValue(int index, Label label, float eventFinishOffsetX = 0)
		{
			string text = vm.Lines[index].Value;
			// The value starts 20 scaled units right of its label's right edge. Its y comes from
			// the VM's ValuePosition.
			var x = label.LocalX + label.Size.Width + 20.SX() + eventFinishOffsetX;
			var y = vm.Lines[index].ValuePosition;
			var point = new Point(x, y);

			var label2 = Label.Create("Value_{0}".Fill(index), text, font: Fonts.BradleyHandBold, fontSize: 28.SX(),
				parent: panel, position: point, zindex: 2 + Label.AddZIndexDebugValue(0.1f), color: Color.white,
				alignment: TextAlignment2.Left, textAnchor: TextAnchor2.BottomLeft);

			return label2;
		}

		private IEnumerator UpdateStats()
		{
			if(disposed) yield break;

			yield return new WaitForSeconds(0.4f);

			if(disposed) yield break;

			reputationEarned.FadeTo(1, delay: 0.2f, easeType: EaseType.linear);
			Dalvitro.Unity.TTT.Audio.Sfx.Effects.RatchetShort().Play();

			yield return new WaitForSeconds(0.5f);

			if(disposed) yield break;

			yield return AnimateTotalReputation().Asynchronously();

			if(disposed) yield break;

			// This is a fallback for when the counting ended without ShowUnlocked having run.
			if(vm.NewLevelUnlocked && !eventUnlocked)
			{
				ShowUnlocked();
			}

			yield return new WaitForSeconds(0.1f);
		}

		private IEnumerator AnimateTotalReputation()
		{
			if(disposed) yield break;

			string goal = vm.TotalReputation;
			string digits = "R";

			totalReputation.Text = "R";
			totalReputation.SetAlpha(1, false);

			// This is rView's increment per frame: the gap split into 11 steps per digit. For
			// 12345 that is 5 digits, so 55 steps of gap/55, matching the 11 frames each digit
			// gets below.
			float anim = ( vm.NormalisedReputation - vm.NormalisedStartingReputation ) / ( vm.TotalReputationInDigits * 11 );
			int animIndex = 0;

			var ratchet = Dalvitro.Unity.TTT.Audio.Sfx.Effects.RatchetLong(true);
			ratchet.Play();

			// Walks the formatted total from the right, so digits settle from the last one
			// leftward, with "R" kept at the end.
			for(int j = goal.Length - 1; j >= 0; j--)
			{
				char goalChar = goal[j];
				int goalCharInt = goalChar;

				// Characters with these four codes are written straight in without the counting
				// spin.
				if(goalCharInt == 160 || goalCharInt == 32 || goalCharInt == 46 || goalCharInt == 44)
				{
					totalReputation.Text = goalChar + digits;
					digits = goalChar + digits;
				}
				else
				{
					// Each digit spins for 11 frames, 0.02 s apart. The code rises by i, and codes
					// above 57 drop back by ten, so i = 10 lands on the goal character again. For
					// example, code 55 with i = 4 gives 59, which becomes 47 + 2 = 49.
					for(int i = 0; i <= 10; i++)
					{
						float newRep = vm.NormalisedStartingReputation + ( anim * ( ++animIndex ) );

						// Shows the badge once the stepped value is roughly 1, if a new level was
						// unlocked.
						if(vm.NewLevelUnlocked && newRep.RoughlyEquals(1) && !eventUnlocked)
						{
							ShowUnlocked();
						}

						rView.Value = newRep;

						int num = goalCharInt + i;

						if(num > 57)
						{
							num = 47 + ( num - 57 );
						}

						char target = (char) num;

						totalReputation.Text = target + digits;

						yield return new WaitForSeconds(0.02f);

						if(disposed)
						{
							// Stops the ratchet started above before the coroutine ends.
							ratchet.Stop();
							yield break;
						}
					}

					digits = goalChar + digits;
				}
			}

			// Snaps rView and the text to their exact final values after the stepped animation.
			rView.Value = vm.NormalisedReputation;
			totalReputation.Text = goal + "R";
			ratchet.Stop();
			ratchet.DisposeIfNotNull();
		}

		private void CreateUnlockedGraphic()
		{
			newEvent = Label.Create("UnlockTitle", translations.NewEventUnlocked.Text.ToUpper(), Styles.Award, fontSize: 40.SX(),
			parent: panel, position: new SPoint(715, 146), zindex: 4,
			alignment: TextAlignment2.Center, textAnchor: TextAnchor2.TopRight, overflowX: TextOverflowX.Visible, width: 210.SX(), minSize: 0.85f);
			FirstTimeScale().Asynchronously();
		}

		/// <summary>
		/// Pops the badge from a scale of 1 by 1.2 to 1.1 by 1.32 and back, then hands over to the
		/// repeating pulse.
		/// </summary>
		private IEnumerator FirstTimeScale()
		{
			newEvent.LocalScale = new Vector3(1f, 1.2f, 1f);

			newEvent.ScaleTo(time: 0.2f, scale: new Vector3(1.1f, 1.32f, 1f), easeType: EaseType.linear);

			yield return new WaitForSeconds(0.2f);

			newEvent.ScaleTo(time: 0.5f, scale: new Vector3(1, 1.2f, 1f), easeType: EaseType.linear);

			yield return new WaitForSeconds(0.7f);

			ScaleInOut().Asynchronously();
		}

		/// <summary>
		/// Pulses 2% above and below the 1 by 1.2 base every 1.2 s, restarting itself until the
		/// badge no longer exists.
		/// </summary>
		private IEnumerator ScaleInOut()
		{
			if(newEvent == null || !newEvent.StillExists)
			{
				yield break;
			}

			newEvent.ScaleTo(time: 0.6f, scale: new Vector3(1.02f, 1.224f, 1f), easeType: EaseType.linear);

			yield return new WaitForSeconds(0.6f);

			if(newEvent == null || !newEvent.StillExists)
			{
				yield break;
			}

			newEvent.ScaleTo(time: 0.6f, scale: new Vector3(0.98f, 1.176f, 1f), easeType: EaseType.linear);

			yield return new WaitForSeconds(0.6f);

			if(newEvent == null || !newEvent.StillExists)
			{
				yield break;
			}
			yield return ScaleInOut().Asynchronously();
		}

		private void ShowUnlocked()
		{
			eventUnlocked = true;
			Dalvitro.Unity.TTT.Audio.Sfx.Effects.EventUnlocked().Play();
			CreateUnlockedGraphic();
		}
	}
}
