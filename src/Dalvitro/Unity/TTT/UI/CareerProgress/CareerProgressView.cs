/*
 * Shows the end-of-event career results screen. OnPrepare builds a title, a black stats panel, a
 * red panel with the pro's opinion blurb and a continue button, all placed off-screen or
 * transparent, and OnDisplay slides them into place. After a one-second wait, any trophies won are
 * shown on a separate screen. Only when that screen finishes does the nested BlackPanel start its
 * coroutine, which fades in each stat row and counts up the total reputation. The view model is
 * the shared state: the setters write bonuses into it, the panels read their text from it, and
 * SaveState snapshots it.
 */
using System;
using System.Collections;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using static Dalvitro.Unity.TTT.Assets.Textures;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;
using Material = UnityEngine.Material;
using WaitForSeconds = UnityEngine.WaitForSeconds;

namespace Dalvitro.Unity.TTT.UI.CareerProgress
{
	public class CareerProgressView
		: View<CareerProgressPresenter>, ICareerProgress, ICareerProgressPresentable
	{
		readonly IScreenFactory screenFactory;
		readonly ICareerProgressTranslations translations;
		readonly CareerProgressVM vm;

		BlackPanel  blackPanel;
		ClearPanel  continuePanel;
		/// <summary>
		/// Only assigned when the view model asks for a fade, so it can still be null when
		/// OnDispose runs.
		/// </summary>
		Fade.IModalToken fadeToken;
		OverlayGroup instance;
		IMaterialis  material;
		IInstance   prosOpinion;
		IInstance   title;
		ITrophiesWon trophiesWonScreen;
		IMaterialis  wiffWaffMaterial;

		/// <summary>
		/// Wraps onClick so the confirm sound plays before the caller's action. The y is picked by
		/// Resolution.SwitchAR from 76 and 132, and the width is fixed at 320.
		/// </summary>
		static ClearPanel CreateContinuePanel(IInstance parent, Action onClick)
		{
			Action onClickSfx = () =>
			{
				Sfx.Effects.Yes().Play();
				onClick();
			};

			float continueY = (SY)Resolution.SwitchAR(76, 132);
			const int continueWidth = 320;

			return ClearPanel.CreateContinue(
				onClickSfx, continueY, (PX)continueWidth, parent
			);
		}

		public CareerProgressView(CareerProgressVM vm, CareerProgressPresenter presenter, IScreenFactory screenFactory, ICareerProgressTranslations translations)
			: base(presenter)
		{
			this.vm = vm;
			this.screenFactory = screenFactory;
			this.translations = translations;

			// The back button goes to the same handler as the continue button, so both disable
			// input before the presenter acts.
			presenter.View = this;
			RegisterBackButtonAction(OnRequestedContinue);
		}

		/// <summary>
		/// Pairs the trophy ids with the view model's own saved state in one record.
		/// </summary>
		public CareerProgressGameState SaveState() => new CareerProgressGameState
		{
			TrophyIds = vm.TrophyIds,
			ViewModel = vm.SaveGameState()
		};
		/// <summary>
		/// These setters only forward to the view model. BlackPanel copies vm.Lines into labels
		/// once, when OnPrepare builds it, so row text shows whatever the view model holds at that
		/// moment.
		/// </summary>
		public void SetBackToBackBonus(int contiguousHits, int bonusPerContiguousHit) => vm.SetBackToBackBonus(contiguousHits, bonusPerContiguousHit);

		public void SetBallsHitBonus(int ballsHit, int bonusPerBallHit) => vm.SetBallsHitBonus(ballsHit, bonusPerBallHit);

		public void SetHalfTableFaultsBonus(int faults, int faultsBonus) => vm.SetHalfTableFaultsBonus(faults, faultsBonus);

		public void SetLongestRallyBonus(int longestRally, int bonusPerReturn) => vm.SetLongestRallyBonus(longestRally, bonusPerReturn);

		public void SetReputationEarned(int reputation) => vm.SetReputationEarned(reputation);

		public void SetReturnsBonus(int returns, int bonusPerReturn) => vm.SetReturnsBonus(returns, bonusPerReturn);

		public void SetAchievementBonus() => vm.SetTrophyBonus();

		protected override void OnDisplay(Action oc)
		{
			// Input stays disabled from here until the trophies step completes, and oc, the
			// caller's completion, runs only after that.
			DisableInput();
			TickerUnity.Hide();
			presenter.TrackScreen();

			if (vm.RequiresFade)
				fadeToken = Fade.GoModal(0, 0.4f, 0.6f);

			Sfx.Effects.OptionsOverlayOpen().Play();
			blackPanel.AnimateIn();
			// The title starts at y -120, set in OnPrepare, and eases to 104 over half a second.
			// The pros panel slides from a screen width to the left to x 40 after a 0.25 s delay.
			title.MoveTo(null, iTween.EaseType.easeOutQuad, true, null, null, .5f, null, (SY)104);
			prosOpinion.MoveTo(0.25f, iTween.EaseType.easeOutQuad, true, null, null, .5f, (SX)40);
			continuePanel.AnimateIn(0.35f, 0.4f);

			Chains.Wait.For(1.0f).Then(() =>
				DisplayTrophiesWon(() =>
				{
					// UpdateStats is started without waiting, so input is enabled and oc runs
					// while the stat rows are still animating.
					blackPanel.UpdateStats().Asynchronously();
					EnableInput();
					oc();
				})
			);
		}

		protected override void OnDispose()
		{
			material.DisposeIfNotNull();
			wiffWaffMaterial.DisposeIfNotNull();
			title.DisposeIfNotNull();
			blackPanel.DisposeIfNotNull();
			continuePanel.DisposeIfNotNull();
			fadeToken.DisposeIfNotNull();
			instance.DisposeIfNotNull();
		}

		/// <summary>
		/// Builds everything under one OverlayGroup and places the title and pros panel off-screen,
		/// so OnDisplay can animate them to their layout positions.
		/// </summary>
		protected override void OnPrepare()
		{
			instance = new OverlayGroup("CareerProgressView");

			// Both materials are retained here and released in OnDispose.
			material = new Materialis(Shaders.AlphaSelfIllumAlphaCombine, Textures.Atlases.CareerProgressAtlas).Retain();

			wiffWaffMaterial = new Materialis(Shaders.AlphaSelfIllum, vm.WiffWaffTexture()).Retain();

			title = CreateTitle(instance);
			blackPanel = new BlackPanel(instance, material, vm, translations);
			prosOpinion = CreateWiffWaffSays(instance, wiffWaffMaterial.Material, vm.ProsOpinion);
			continuePanel = CreateContinuePanel(instance, OnRequestedContinue);

			title.Y = -(float)(SY)120;
			prosOpinion.X = -YScreen.width;
		}

		IInstance CreateTitle(IInstance parent) =>
			Label.Create(
				"Title",
				translations.CareerProgress.Text,
				Styles.TitleSilver,
				fontSize: (SX)128,
				parent: parent,
				position: new SPoint(475, 104),
				zindex: 1f + Label.AddZIndexDebugValue(0.1f),
				width: (SX)900,
				textAnchor: TextAnchor2.BaselineCenter,
				alignment: TextAlignment2.Center,
				overflowX: TextOverflowX.Visible,
				padding: 13,
				tracking: (SX)5.28f
			);

		/// <summary>
		/// Builds the red panel holding the portrait image, a heading and the blurb. Only the panel
		/// is returned, so moving it carries all three children.
		/// </summary>
		IInstance CreateWiffWaffSays(IInstance parent, Material material, string text)
		{
			Panel wiffWaffSays = Panel.CreateRed(
				new SPoint(40, 404),
				16,
				6,
				parent, "WiffWaffSays"
			);

			var imageToken = Graphic.Create(
				material, material.mainTexture.GetSize(),
				position: new SPoint(35, -5),
				parent: wiffWaffSays,
				zOrder: 14,
				name: "WiffWaff"
			);

			Label.Create(
				"Title",
				translations.WiffWaffSays.Text,
				font: Fonts.CooperBlackBt,
				parent: wiffWaffSays,
				fontSize: (SX)35,
				position: new SPoint(186, 23),
				zindex: 2f + Label.AddZIndexDebugValue(0.1f),
				color: UnityEngine.Color.white,
				width: (SX)360,
				textAnchor: TextAnchor2.BaselineLeft,
				alignment: TextAlignment2.Left,
				overflowX: TextOverflowX.Visible,
				tracking: (SX)3.8f
			);

			Label.Create(
				"Blurb",
				text,
				font: Fonts.BradleyHandBold,
				parent: wiffWaffSays,
				fontSize: (SX)24,
				width: (SX)360,
				position: new SPoint(185, 118),
				zindex: 2f + Label.AddZIndexDebugValue(0.1f),
				color: UnityEngine.Color.white,
				overflowX: TextOverflowX.Visible,
				textAnchor: TextAnchor2.MiddleLeft,
				alignment: TextAlignment2.Left,
				minSize: 0.85f
			);

			return wiffWaffSays;
		}

		void DisplayTrophiesWon(Action onComplete)
		{
			// With no trophy ids the completion runs at once; otherwise the trophies screen
			// receives it to call when done.
			if (vm.TrophyIds.Length == 0) {
				onComplete();
				return;
			}

			trophiesWonScreen = screenFactory.CreateTrophiesWon(vm.TrophyIds, onComplete);
			trophiesWonScreen.PrepareAndDisplay();
		}

		void OnRequestedContinue()
		{
			// Input is disabled first, so repeated taps or back presses do not reach the presenter
			// while it proceeds.
			DisableInput();
			presenter.OnRequestedContinue();
		}

		/// <summary>
		/// Holds the four stat rows, the medal and the reputation gauge. Every value starts
		/// transparent and the panel starts a screen width to the left, waiting for AnimateIn and
		/// UpdateStats.
		/// </summary>
		class BlackPanel
			: IDisposable
		{
			readonly IInstance eventFinish;
			readonly IInstance medal;
			readonly Panel panel;
			readonly IInstance reputationEarned;
			readonly ReputationRView rView;
			readonly Label totalReputation;
			readonly IInstance trophyBonus;
			readonly CareerProgressVM vm;
			readonly ICareerProgressTranslations translations;

			/// <summary>
			/// Checked by UpdateStats and AnimateTotalReputation after each wait, so a coroutine
			/// still running after Dispose stops before touching released objects.
			/// </summary>
			bool disposed;
			/// <summary>
			/// Keeps ShowUnlocked to a single call, whether it fires during the count-up or after
			/// it.
			/// </summary>
			bool eventUnlocked;
			Label newEvent;

			static IInstance CreateMedal(IInstance parent, IMaterialis material, Sprite sprite, Point position) => Graphic.Create(
				material.Material, sprite,
				position: position,
				zOrder: 2,
				parent: parent,
				name: "Medal"
			);

			static ReputationRView CreateRView(IInstance parent, float r)
			{
				ReputationRView view = ReputationRView.CreateLargeView(parent);
				view.LocalPosition = new UnityEngine.Vector3((SX)820, (SY)210, 2);
				view.Value = r;
				return view;
			}

			public BlackPanel(IInstance parent, IMaterialis material, CareerProgressVM vm, ICareerProgressTranslations translations)
			{
				this.vm = vm;
				this.translations = translations;

				panel = Panel.CreateBlack(
					new SPoint(28, 150), 25, 9,
					parent, "BlackPanel"
				);

				rView = CreateRView(panel, vm.NormalisedStartingReputation);

				// Without a medal, the event-finish value sits directly after its label; with one,
				// it is pushed 50 further right to leave room.
				SX medalWidth = vm.HasMedal ? (SX)50 : (SX)0;

				Label eventFinishLabel = CreateLabel(0);
				Label reputationEarnedLabel = CreateLabel(1);
				Label trophyBonusLabel = CreateLabel(2);
				Label totalReputationLabel = CreateLabel(3);

				eventFinish = CreateValue(0, eventFinishLabel, medalWidth);
				reputationEarned = CreateValue(1, reputationEarnedLabel);
				trophyBonus = CreateValue(2, trophyBonusLabel);
				totalReputation = CreateValue(3, totalReputationLabel);

				// The medal sits 13 right of the event-finish label's end and 7 down. Without a
				// medal a NullInstance fills the field, so the fade and dispose calls below run
				// unchanged.
				medal = vm.HasMedal
					? CreateMedal(panel, material, vm.MedalSprite,
						new Point(eventFinishLabel.LocalX + eventFinishLabel.Size.Width + (SX)13, eventFinishLabel.LocalY + (SX)7))
					: new NullInstance();

				medal.SetAlpha(0);
				eventFinish.SetAlpha(0);
				reputationEarned.SetAlpha(0);
				trophyBonus.SetAlpha(0);
				totalReputation.SetAlpha(0);

				panel.X = -YScreen.width;
			}

			Label CreateLabel(int index)
			{
				string label = vm.Lines[index].Label;
				// Rows are 50 apart starting at 41, so indexes 0 to 3 give y values of 41, 91, 141
				// and 191.
				float y = (SY)(41 + index * 50);

				return Label.Create(
					"Labels",
					label,
					font: Fonts.CooperBlackBt, fontSize: (SX)34,
					parent: panel,
					position: new Point((SX)50, y),
					zindex: 2 + Label.AddZIndexDebugValue(0.1f),
					color: UnityEngine.Color.white,
					textAnchor: TextAnchor2.BaselineLeft,
					alignment: TextAlignment2.Left,
					overflowX: TextOverflowX.Visible,
					tracking: (SX)3.4f
				);
			}

			Label CreateValue(int index, Label label, float eventFinishOffsetX = 0f)
			{
				string value = vm.Lines[index].Value;
				// For example, a label at x 50 with width 200 puts its value at 270, or 320 with
				// the medal offset. The y comes from the view model rather than from the label
				// row.
				float x = label.LocalX + label.Size.Width + (SX)20f + eventFinishOffsetX;
				float y = vm.Lines[index].ValuePosition;

				return Label.Create(
					"Value",
					value,
					font: Fonts.BradleyHandBold, fontSize: (SX)28,
					parent: panel,
					position: new Point(x, y),
					zindex: 2 + Label.AddZIndexDebugValue(0.1f),
					color: UnityEngine.Color.white,
					textAnchor: TextAnchor2.MiddleLeft,
					alignment: TextAlignment2.Left
				);
			}

			/// <summary>
			/// Slides the panel to x 28, its layout position, after a 0.5 s delay.
			/// </summary>
			public void AnimateIn() =>
				panel.MoveTo(
					easeType: iTween.EaseType.easeOutQuad, isLocal: true,
					delay: 0.5f, x: (SX)28
				);

			public void Dispose()
			{
				if (disposed)
					return;
				disposed = true;

				panel.DisposeIfNotNull();

				medal.DisposeIfNotNull();
				eventFinish.DisposeIfNotNull();
				reputationEarned.DisposeIfNotNull();
				trophyBonus.DisposeIfNotNull();
				totalReputation.DisposeIfNotNull();

				rView.DisposeIfNotNull();

				// Cleared to null because FirstTimeScale and ScaleInOut test newEvent rather than
				// disposed; this ends their loop.
				newEvent.DisposeIfNotNull();
				newEvent = null;
			}

			/// <summary>
			/// Reveals rows one by one, 0.5 s apart, each with a ratchet sound, then counts up the
			/// total. The unlock badge is shown at the end only if the count-up did not already
			/// show it.
			/// </summary>
			public IEnumerator UpdateStats()
			{
				if (disposed) yield break;

				yield return new WaitForSeconds(0.4f);

				if (disposed) yield break;

				float time = 0.2f;
				float animationInterval = 0.5f;

				medal.FadeTo(1, time: time);

				eventFinish.FadeTo(1, time: time);

				Sfx.Effects.RatchetShort().Play();
				yield return new WaitForSeconds(animationInterval);

				if (disposed) yield break;

				reputationEarned.FadeTo(1, time: time);

				Sfx.Effects.RatchetShort().Play();
				yield return new WaitForSeconds(animationInterval);

				if (disposed) yield break;

				trophyBonus.FadeTo(1, time: time);

				Sfx.Effects.RatchetShort().Play();
				yield return new WaitForSeconds(animationInterval);

				if (disposed) yield break;

				yield return AnimateTotalReputation().Asynchronously();

				if (disposed) yield break;

				if (vm.NewLevelUnlocked && !eventUnlocked)
					ShowUnlocked();

				yield return new WaitForSeconds(0.1f);
			}

			IEnumerator AnimateTotalReputation()
			{
				if (disposed) yield break;

				string goal = vm.TotalReputation;
				// Holds the settled characters plus the trailing R. Each new character is
				// prepended, so the number fills in from right to left.
				string resultString = "R";
				totalReputation.Text = "R";
				totalReputation.SetAlpha(1);

				// The gauge moves in 11 steps per digit, so when TotalReputationInDigits equals
				// the digit count, the last step lands on NormalisedReputation. For example, a
				// start of 0.2, an end of 0.5 and three digits give 0.3 / 33 per step.
				float increment = (vm.NormalisedReputation - vm.NormalisedStartingReputation) / (vm.TotalReputationInDigits * 11f);
				int incrementCount = 0;

				ISoundEffect ticker = Sfx.Effects.RatchetLong(true);
				ticker.Play();

				for (int i = goal.Length - 1; i >= 0; i--) {
					char goalChar = goal[i];

					// Separators (comma, dot, space and non-breaking space 160) are copied
					// straight in without cycling.
					switch (goalChar) {
						case ',':
						case '.':
						case ' ':
						case (char)160:                //space char 160
							totalReputation.Text = goalChar + resultString;
							resultString = goalChar + resultString;
							break;
					}

					if (goalChar == ' ' || goalChar == '.' || goalChar == ',' || goalChar == (char)160)
						continue;

					// j runs from 0 to 10, giving eleven frames 0.02 s apart, so each digit rolls
					// once round 0 to 9 and ends on itself.
					for (int j = 0; j <= 10; j++) {
						float value = vm.NormalisedStartingReputation + increment * ++incrementCount;

						// The unlock fires as soon as the gauge reaches roughly 1, mid-count.
						if (vm.NewLevelUnlocked && value.RoughlyEquals(1) && !eventUnlocked)
							ShowUnlocked();

						rView.Value = value;

						int characterValue = goalChar + j;
						// For example, goal '7' (55) with j 3 gives 58, which maps to 47 + 1 = 48
						// ('0'); with j 10 it gives 65, which maps back to 55 ('7').
						if (characterValue > 57) //58 is : character on number charmap
							characterValue = 47 + (characterValue - 57);

						char result = (char)characterValue;
						totalReputation.Text = result + resultString;

						yield return new WaitForSeconds(0.02f);

						if (disposed) {
							ticker.Stop();
							yield break;
						}
					}

					resultString = goalChar + resultString;
				}

				// Final values are set exactly, so rounding left by the float steps does not
				// remain.
				rView.Value = vm.NormalisedReputation;
				totalReputation.Text = goal + "R";
				ticker.Stop();
				ticker.DisposeIfNotNull();
			}

			void CreateUnlockedGraphic()
			{
				newEvent = Label.Create(
					"Title",
					translations.NewEventUnlocked.Text.ToUpper(),
					fontSize: (SX)40,
					style: Styles.Award,
					parent: panel,
					position: new SPoint(715, 146),
					zindex: 4,
					overflowX: TextOverflowX.Visible,
					textAnchor: TextAnchor2.TopCenter,
					width: (SX)210,
					minSize: 0.85f,
					alignment: TextAlignment2.Center
				);

				FirstTimeScale().Asynchronously();
			}

			/// <summary>
			/// Pops the badge to 110% of its base 1 x 1.2 scale and back, then starts the endless
			/// pulse.
			/// </summary>
			IEnumerator FirstTimeScale()
			{
				newEvent.LocalScale = new UnityEngine.Vector3(1, 1.2f, 1);
				newEvent.ScaleTo(null, new UnityEngine.Vector3(1.1f, 1.32f, 1), .2f);
				yield return new WaitForSeconds(.2f);
				if (newEvent == null) yield break;
				newEvent.ScaleTo(null, new UnityEngine.Vector3(1, 1.2f, 1), .5f);
				yield return new WaitForSeconds(.7f);
				if (newEvent == null) yield break;
				ScaleInOut().Asynchronously();
			}

			/// <summary>
			/// Pulses ±2% around the base scale (1.02 x 1.2 = 1.224, 0.98 x 1.2 = 1.176) and
			/// restarts itself until Dispose clears newEvent.
			/// </summary>
			IEnumerator ScaleInOut()
			{
				if (newEvent == null) yield break;
				newEvent.ScaleTo(null, new UnityEngine.Vector3(1.02f, 1.224f, 1), .6f);
				yield return new WaitForSeconds(.6f);
				if (newEvent == null) yield break;
				newEvent.ScaleTo(null, new UnityEngine.Vector3(0.98f, 1.176f, 1), .6f);
				yield return new WaitForSeconds(.6f);
				if (newEvent == null) yield break;
				yield return ScaleInOut().Asynchronously();
			}

			public void ShowUnlocked()
			{
				// The flag is set before the graphic is built, so the count-up loop's next check
				// does not call this again.
				eventUnlocked = true;
				Sfx.Effects.EventUnlocked().Play();
				CreateUnlockedGraphic();
			}
		}
	}
}
