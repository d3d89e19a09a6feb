/*
 * Runs a bat-picking screen built from a top panel (title, description), a bottom panel (speed,
 * spin and control labels with four-star rows), a close button and a select panel, all created off
 * the right edge in OnPrepare. OnDisplay animates the shared BatSelectorPanel in and then the
 * nested Carousel. The Carousel turns rotation results from BatCarouselController into focus
 * events that slide the detail panels in and fill them from vm, and turns spin starts into
 * retracting them. Both selecting and closing end in GoBackAScreen, which hides everything and
 * passes vm.SelectedIndex to the presenter. OnPrepare must run before OnDisplay, because every
 * widget used later is created there.
 */
using UnityEngine;
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets.BatSelector;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.UI.BatSelector
{
	public class BatSelectorView : View<BatSelectorPresenter>, IBatSelector, IBatSelectorPresentable
	{
		#region Fields

		/// <summary>
		/// Read for LockedBats, HasLockedBats, the model array and the focused and selected
		/// indexes; FocusedIndex and SelectedIndex are also written here.
		/// </summary>
		readonly BatSelectorVM vm;

		readonly Translations.Screens.IBatSelectorTranslations translations;

		/// <summary>
		/// Created at alpha 0 and only faded in by the Carousel once a bat has been focused.
		/// </summary>
		IOverlay closeButton;

		/// <summary>
		/// Root parent for the close button and the two detail panels, and the parent handed to the
		/// carousel controller.
		/// </summary>
		IInstance instance;

		/// <summary>
		/// Created only when vm.HasLockedBats is true, so this and lockedTopPanel stay null
		/// otherwise.
		/// </summary>
		IInstance lockedBotPanel;

		IInstance lockedTopPanel;

		/// <summary>
		/// Retained in OnPrepare and released in OnDispose; its Material is shared by every graphic
		/// the view creates.
		/// </summary>
		IMaterialis materialis;

		Graphic starBase;

		Label title;

		Widgets.Panel topPanel;

		Widgets.Panel botPanel;

		ClearPanel selectPanel;


		BatSelectorPanel panel;

		Carousel carousel;

		OverlayGroup attributes;

		/// <summary>
		/// Each star array holds four graphics, filled in PopulateBotPanel; every loop over them
		/// uses the fixed count 4.
		/// </summary>
		Graphic[] controlStars;

		Graphic[] speedStars;

		Graphic[] spinStars;

		Label description;

		#endregion

		#region Constructor

		public BatSelectorView(BatSelectorPresenter presenter, BatSelectorVM vm, Translations.Screens.IBatSelectorTranslations translations)
			: base(presenter)
		{
			this.vm = vm;
			this.translations = translations;
			// Links the presenter back to this view so it can call into it.
			this.presenter.View = this;
			// Paired with DeregisterBackButtonAction in GoBackAScreen, so pressing back runs the
			// same close path as the close button.
			RegisterBackButtonAction(GoBackAScreen);
		}

		#endregion
		#region Methods

		protected override void OnDisplay(Action oc)
		{
			DisableInput();

			// The second step passes its own completion to carousel.Display, so input is only
			// re-enabled and oc only called after the carousel finishes; the ticker text pushed
			// here is popped in GoBackAScreen.
			Start.With(panel.AnimateIn)
					.Then(onComplete =>
			{
				carousel.Display(onComplete);
				TickerUnity.Push(translations.Ticker.Text);
				presenter.TrackScreen();
			})
			.Then(EnableInput)
			.Then(oc)
			.Run();

			// Played as soon as the chain starts, without waiting for any animation.
			Sfx.Effects.OptionsOverlayOpen().Play();
		}

		protected override void OnDispose()
		{
			// Balances the Retain in OnPrepare.
			materialis.ReleaseIfNotNull();

			for (var i = 0; i < 4; i++)
			{
				controlStars[i].DisposeIfNotNull();
				speedStars[i].DisposeIfNotNull();
				spinStars[i].DisposeIfNotNull();
			}

			description				.DisposeIfNotNull();
			starBase				.DisposeIfNotNull();
			title                   .DisposeIfNotNull();
			// The locked panels exist only when LoadLockedResources ran.
			lockedBotPanel          .DisposeIfNotNull();
			lockedTopPanel          .DisposeIfNotNull();
			closeButton             .DisposeIfNotNull();
			topPanel                .DisposeIfNotNull();
			botPanel                .DisposeIfNotNull();
			selectPanel             .DisposeIfNotNull();
			attributes              .DisposeIfNotNull();
			instance                .DisposeIfNotNull();
			panel                   .DisposeIfNotNull();
			carousel				.DisposeIfNotNull();
		}

		protected override void OnPrepare()
		{
			// Created first, because the close button and both detail panels are parented to it.
			instance		= new EmptyInstance("BatSelector");
			materialis		= new Materialis(Assets.Shaders.AlphaSelfIllumAlphaCombine, Assets.Textures.Atlases.BatSelector)
										.Retain();

			closeButton		= Graphic.Create(materialis.Material, TTT.Atlases.BatSelectorAtlas.Close, name: "CloseButton", position: new PPoint(886, 4), parent: instance, zOrder: 2.0f, alpha: 0.0f)
														.MakeClickable(GoBackAScreen);

			topPanel		= Widgets.Panel.CreateBlack(new PPoint(0, 74), 13, 6, instance, "TopPanel", 2.0f);
			botPanel		= Widgets.Panel.CreateRed(new PPoint(0, 266), 9, 5, instance, "BotPanel", 2.0f);
			selectPanel		= ClearPanel.CreateSelect(BatSelected, (PY)110);
			
			// Placing the panels at the screen width keeps them off the right edge until a focused
			// bat slides them in.
			topPanel.X = (int)YScreen.width;
			botPanel.X = (int)YScreen.width;
			selectPanel.MoveOffScreenRight();

			// Population needs the panels and materialis created above, and LoadLockedResources
			// later parents the grey panels to these panels.
			PopulateTopPanel();
			PopulateBotPanel();

			topPanel  .ForceOffScreenLoad(UnityInstances.Common.GuiCamera);
			botPanel  .ForceOffScreenLoad(UnityInstances.Common.GuiCamera);
			selectPanel.ForceOffScreenLoad(UnityInstances.Common.GuiCamera);

			// The panel must be loaded before the Carousel is built, because the Carousel
			// constructor reads panel.Content and instance.
			panel  = new BatSelectorPanel();
			panel.LoadResources();

			carousel  = new Carousel(this);

			if (vm.HasLockedBats)
				LoadLockedResources();

		}

		void BatSelected()
		{
			DisableInput();

			// assuming the player selects an object that is unlocked, use the focused index
			if (vm.FocusedIndex.Between(0, vm.BatSelectorModels.Length-1) 
				&& vm.BatSelectorModels[vm.FocusedIndex].Locked == false)
				vm.SelectedIndex = vm.FocusedIndex;

			// If the check above fails, the previous SelectedIndex is tracked and later reported
			// unchanged.
			presenter.TrackSelectedBat(vm.SelectedIndex);

			GoBackAScreen ();
			Sfx.Effects.SelectNewBat().Play();
		}

		/// <summary>
		/// Reached only for a locked bat, so the grey panels exist; they are pulled from LocalX 600
		/// back to 0 and faded in over the details, which fade out with the same 0.17 second delay.
		/// </summary>
		void DisplayLockedPanels()
		{
			lockedBotPanel.StopAllTweens();
			lockedTopPanel.StopAllTweens();
			lockedBotPanel.LocalX = 0;
			lockedTopPanel.LocalX = 0;

			lockedBotPanel.SetAlpha(0.0f);
			lockedTopPanel.SetAlpha(0.0f);

			lockedBotPanel.FadeTo(1.0f, delay: 0.17f);
			lockedTopPanel.FadeTo(1.0f, delay: 0.17f);
			title         .FadeTo(0.0f, delay: 0.17f);
			description   .FadeTo(0.0f, delay: 0.17f);

			attributes     .FadeTo(0.0f, delay: 0.17f);
			starBase       .FadeTo(0.0f, delay: 0.17f);

			for (var i = 0; i < 4; i++)
			{
				controlStars[i].FadeTo(0.0f, delay: 0.17f);
				speedStars[i].FadeTo(0.0f, delay: 0.17f);
				spinStars[i].FadeTo(0.0f, delay: 0.17f);
			}
		}

		/// <summary>
		/// Input and the back action are removed first so the close sequence cannot be started
		/// twice; Hide starts its tweens at once, while the chain waits for the carousel and then
		/// the shared panel before notifying the presenter.
		/// </summary>
		void GoBackAScreen()
		{
			DisableInput();
			DeregisterBackButtonAction();

			Hide();
			Start.With(carousel.Hide)
				 .Then(panel.Hide)
				 .Then(() => 
				{ 
					TickerUnity.Pop();
					presenter.OnRequestedClose(vm.SelectedIndex);
				}).Run();
		}

		/// <summary>
		/// Slides the detail panels off to the right and fades the close button out after 0.4
		/// seconds.
		/// </summary>
		void Hide()
		{
			closeButton.StopAllTweens();
			topPanel.StopAllTweens();
			botPanel.StopAllTweens();
			selectPanel.StopAllTweens();

			closeButton.FadeTo(0.0f, delay: 0.4f);
			topPanel.MoveOffScreenRight(time: 0.4f);
			botPanel.MoveOffScreenRight(time: 0.4f);

			selectPanel.AnimateOut(0.0f, 0.4f);

			Sfx.Effects.OptionsOverlayClose().Play();
		}

		void LoadLockedResources()
		{
			// Same sizes as the top and bottom panels but a higher z index, so each grey panel
			// covers its parent's contents.
			lockedTopPanel = Widgets.Panel.CreateGrey(new Point(0, 0), 13, 6, topPanel, "LockedTopPanel", zIndex: 10.0f);
			lockedBotPanel = Widgets.Panel.CreateGrey(new Point(0, 0), 9, 5, botPanel, "LockedBotPanel", zIndex: 10.0f);

			PopulateLockedPanels();
			// Parked at 600 until DisplayLockedPanels resets them to 0.
			lockedBotPanel.LocalX = (SX)600;
			lockedTopPanel.LocalX = (SX)600;
		}

		void PopulateBotPanel()
		{
			// The three labels share one group, so a single fade shows or hides them together.
			attributes = new OverlayGroup("attributes", position: new SPoint(0, 0), parent: botPanel);

			Label.Create(	name: "speed", 
							text: translations.Speed.Text, 
							font: Assets.Fonts.BradleyHandBold, 
							fontSize: (SX)28, 
							parent: attributes, 
							position: new SPoint(25, 50), 
							zindex: 2.0f + Widgets.Label.AddZIndexDebugValue(),
							width: (SX)110,
							textAnchor: TextAnchor2.BottomLeft,
							alignment: TextAlignment2.Left,
							overflowX: TextOverflowX.Visible,
							tracking: (SX)1.5f);
			
			Label.Create(	name: "spin",  
							text: translations.Spin.Text, 
							font: Assets.Fonts.BradleyHandBold, 
							fontSize: (SX)28, 
							parent: attributes, 
							position: new SPoint(25, 82), 
							zindex: 2.0f + Widgets.Label.AddZIndexDebugValue(),
							width: (SX)110,
							textAnchor: TextAnchor2.BottomLeft,
							alignment: TextAlignment2.Left,
							overflowX: TextOverflowX.Visible,
							tracking: (SX)1.5f);

			Label.Create(	name: "control", 
							text: translations.Control.Text,
							font: Assets.Fonts.BradleyHandBold, 
							fontSize: (SX)28, 
							parent: attributes, 
							position: new SPoint(25, 115), 
							zindex: 2.0f + Widgets.Label.AddZIndexDebugValue(),
							width: (SX)110,
							textAnchor: TextAnchor2.BottomLeft,
							alignment: TextAlignment2.Left,
							overflowX: TextOverflowX.Visible,
							tracking: (SX)1.5f);

			starBase = Graphic.Create(materialis.Material, TTT.Atlases.BatSelectorAtlas.Stars, name: "StarBase", position: new SPoint(146, 32), parent: botPanel, zOrder: 3.0f);

			// X positions shared by all three star rows. Rows sit at y 38 for speed, 70 for spin
			// and 103 for control, next to the labels at 50, 82 and 115.
			var lefts = new[] { 157, 194, 230, 266 };
			controlStars = new Graphic[4];
			speedStars = new Graphic[4];
			spinStars = new Graphic[4];

			for (var i = 0; i < 4; i++)
				controlStars[i] = Graphic.Create(materialis.Material, TTT.Atlases.BatSelectorAtlas.FullStar, name: "ControlStar" + i, position: new SPoint(lefts[i], 103), parent: botPanel, zOrder: 4.0f);
			for (var i = 0; i < 4; i++)
				speedStars[i] = Graphic.Create(materialis.Material, TTT.Atlases.BatSelectorAtlas.FullStar, name: "SpeedStar" + i, position: new SPoint(lefts[i], 38), parent: botPanel, zOrder: 4.0f);
			// The starting sprites are placeholders; DisplayBatDetails replaces every star's
			// Sprite from the focused model.
			for (var i = 0; i < 4; i++)
				spinStars[i] = Graphic.Create(materialis.Material, TTT.Atlases.BatSelectorAtlas.HalfStar, name: "SpinStar" + i, position: new SPoint(lefts[i], 70), parent: botPanel, zOrder: 4.0f);
		}

		void PopulateLockedPanels()
		{
			Graphic.Create(materialis.Material, TTT.Atlases.BatSelectorAtlas.ItemLockedIcon, name: "ItemLockedIcon", position: new SPoint(94, 18), parent: lockedBotPanel, zOrder: 2.0f);

			Label.Create(	"ItemLocked", 
							translations.ItemLocked.Text, 
							style: Styles.TitleSilver,
							fontSize: (SX)54, 
							parent: lockedTopPanel, 
							position: new SPoint(230, 95), 
							width: (SX)444, 
							zindex: 2.0f + Widgets.Label.AddZIndexDebugValue(),
							alignment: TextAlignment2.Center,
							textAnchor: TextAnchor2.BottomCenter,
							overflowX: TextOverflowX.Visible,
							leading: 12.666667f,
							tracking: (SX)3.42f);
		}

		void PopulateTopPanel()
		{
			// Both labels start empty and are filled by DisplayBatDetails.
			title = Label.Create(	name: "Title", 
									text: string.Empty, 
									font: Assets.Fonts.CooperBlackBt, 
									fontSize: (SX)46, 
									parent: topPanel, 
									position: new SPoint(28, 62), 
									zindex: 3.0f + Widgets.Label.AddZIndexDebugValue(),
									color: ColorExtensions.FromRGBA(200, 200, 200, 255),
									width: (SX)410,
									textAnchor: TextAnchor2.TopLeft,
									alignment: TextAlignment2.Left,
									overflowX: TextOverflowX.Visible,
									tracking: (SX)4.6f);

			description = Label.Create(	name: "Line1", 
										text: string.Empty, 
										font: Assets.Fonts.BradleyHandBold, 
										fontSize: (SX)25, 
										parent: topPanel, 
										position: new SPoint(26, 118), 
										width: (SX)410, 
										zindex: 3.0f + Widgets.Label.AddZIndexDebugValue(),
										textAnchor: TextAnchor2.BottomLeft,
										alignment: TextAlignment2.Left,
										leading: 0.8f,
										overflowX: TextOverflowX.Wrapped);
		}

		/// <summary>
		/// Fades only; LocalX stays at 0, so the next DisplayLockedPanels resets alpha before
		/// fading in again.
		/// </summary>
		void RetractLockedPanels()
		{
			lockedBotPanel.StopAllTweens();
			lockedTopPanel.StopAllTweens();

			lockedBotPanel.FadeTo(0.0f, time: 0.2f, delay: 0.3f);
			lockedTopPanel.FadeTo(0.0f, time: 0.2f, delay: 0.3f);
		}

		/// <summary>
		/// Called when a spin starts. The panels move only part of the way out (Usable.Right minus
		/// 300 and 120, against 474 and 330 when shown), and their contents fade after 0.3 seconds.
		/// </summary>
		void RetractPanels()
		{
			closeButton.StopAllTweens();
			closeButton.SetAlpha(0.0f);

			topPanel.StopAllTweens();
			topPanel.MoveTo(time: 0.4f, easeType: iTween.EaseType.easeInOutQuad, x: YScreen.Usable.Right - (float)(SX)300);

			botPanel.StopAllTweens();
			botPanel.MoveTo(time: 0.4f, easeType: iTween.EaseType.easeInOutQuad, x: YScreen.Usable.Right - (float)(SX)120);

			selectPanel.AnimateOut(time: 0.25f);

			var time = 0.3f;

			title        .FadeTo(0.0f, delay: time);
			description  .FadeTo(0.0f, delay: time);
			attributes	 .FadeTo(0.0f, delay: time);
			starBase     .FadeTo(0.0f, delay: time);

			for (var i = 0; i < 4; i++)
			{
				controlStars[i].FadeTo(0.0f, delay: time);
				speedStars[i].FadeTo(0.0f, delay: time);
				spinStars[i].FadeTo(0.0f, delay: time);
			}
		}

		#endregion

		#region BatCarouselController Class

		/// <summary>
		/// Wraps BatCarouselView and a BatCarouselSpinner and converts rotation angles into bat
		/// indexes at 40 degrees per bat. Prepare must be called before Display or Focus.
		/// </summary>
		class BatCarouselController : IDisposable
		{
			#region Fields

			readonly BatCarouselView view;

			/// <summary>
			/// Set by any touch on the spinner and cleared when Focus starts a rotation, so a touch
			/// during a programmatic rotation stops that rotation from raising BatFocused.
			/// </summary>
			bool cancelFocus;

			/// <summary>
			/// Updated only when a spin ends, and passed to the view's AnimateOut in Hide.
			/// </summary>
			int selectedIndex;

			bool shadowDisplayed;

			BatCarouselSpinner spinner;

			#endregion

			#region Constructor

			public BatCarouselController(IInstance parent, bool[] lockedBats)
			{
				view = new BatCarouselView(parent, lockedBats);
			}

			#endregion

			#region Event Methods

			/// <summary>
			/// The empty default handlers let both events be raised without a null check.
			/// </summary>
			public event Action<int> BatFocused = b => {};
			public event Action Focusing = () => {};

			#endregion

			#region Methods

			/// <summary>
			/// Wraps the angle into 0 to 360, then divides by 40. For example, -50 becomes 310,
			/// giving index 7; 400 becomes 40, giving 1; 360 gives 0.
			/// </summary>
			static int GetIndexFromDegrees(int y)
			{
				while (y < 0)
					y += 360;

				while (y > 360)
					y -= 360;

				if (y == 0 || y == 360)
					return 0;

				var increment = y / 40;
				return increment;
			}

			static float GetYDegreesFromIndex(int index)
			{
				return index * 40;
			}

			public void Display(Action onComplete)
			{
				// The shadow is shown once per display cycle; Hide clears the flag.
				if (shadowDisplayed == false)
					DisplayShadow();

				view.AnimateIn(onComplete);
			}

			public void DisplayShadow()
			{
				shadowDisplayed = true;
				view.DisplayShadow();
			}

			public void Dispose()
			{
				view.DisposeIfNotNull();
				spinner.DisposeIfNotNull();
			}

			public void Focus(int index, Action onComplete)
			{
				var count = BatData.Count;

				// Starts from an index about half the bat count away, using integer division. With
				// 9 bats and index 6: 6 + 4 = 10, which is above 9, so it becomes 1, and Rotate
				// gets 40 and 240 degrees.
				var newY = (float)(index + count/2);

				if (newY > count)
					newY -= count;

				view.Rotate
				(	
					GetYDegreesFromIndex((int)newY), 
					GetYDegreesFromIndex(index), 
					() =>
					{
						// The caller's completion always runs, even when a touch cancelled the
						// focus event.
						onComplete();

						if (cancelFocus)
							return;
						
						BatFocused(index);
					}
				);

				cancelFocus = false;
			}

			public void Hide(Action onComplete)
			{
				shadowDisplayed = false;
				view.AnimateOut(selectedIndex, onComplete);
			}

			public void Prepare(IInstance content)
			{
				view.LoadResources();
				AddSlideListener(content);
			}

			void AddSlideListener(IInstance content)
			{
				spinner = new BatCarouselSpinner(view.Spindle, content);

				#region Add Event Handlers

				// Any touch, spin or not, marks a pending programmatic focus as cancelled.
				spinner.Touched += () => { cancelFocus = true; };

				spinner.SpinStarted +=	() => Focusing();

				// A finished spin both records the index for Hide and raises the focus event.
				spinner.SpinEnding +=	y => { BatFocused(selectedIndex = GetIndexFromDegrees(y)); };

				#endregion
			}
			#endregion
		}

		#endregion

		#region Carousel Class

		class Carousel : IDisposable
		{
			#region Fields

			readonly BatCarouselController carousel;

			readonly BatSelectorView v;

			#endregion

			#region Constructor

			public Carousel(BatSelectorView v)
			{
				this.v = v;
				carousel = new BatCarouselController(v.instance, v.vm.LockedBats);
				carousel.BatFocused += OnBatFocused;
				carousel.Focusing += OnFocusing;

				carousel.Prepare(v.panel.Content);
			}

			#endregion

			#region Methods

			public void Display(Action onComplete)
			{
				// Join runs the initial focus on the current selection together with the intro
				// animation, and onComplete runs only after both finish.
				Chains.Start.Join(oc => { carousel.Focus(v.vm.SelectedIndex, oc); }, 
								  oc => { carousel.Display(oc); })
							.Then(onComplete)
							.Run();
			}

			public void Dispose()
			{
				carousel.DisposeIfNotNull();
			}

			public void Hide(Action oc)
			{
				// Handlers are removed before the hide animation, so a spin ending during closing
				// does not slide the detail panels back in.
				carousel.BatFocused -= OnBatFocused;
				carousel.Focusing   -= OnFocusing;

				carousel.Hide(oc);
			}

			void DisplayBatDetails(BatSelectorViewModel model)
			{
				v.topPanel.StopAllTweens();
				// Slides the panels further in than RetractPanels does, so the details show fully.
				v.topPanel.MoveTo(time: 0.4f, easeType: iTween.EaseType.easeOutQuad, x: YScreen.Usable.Right - (float)(SX)474);

				v.botPanel.StopAllTweens();
				v.botPanel.MoveTo(time: 0.4f, easeType: iTween.EaseType.easeOutQuad, x: YScreen.Usable.Right - (float)(SX)330);

				v.title.Text = model.Title;
				v.description.Text = model.Description;

				var time = 0.3f;

				for (var i = 0; i < 4; i++)
				{
					v.controlStars[i].Sprite = model.Control[i];
					// With time 0, each alpha changes at once after the 0.3 second delay instead
					// of fading; the model decides the alpha, so locked bats can hide their
					// details.
					v.controlStars[i].FadeTo(model.BotDisplayAlpha, delay: time, time: 0.0f);

					v.speedStars[i].Sprite = model.Speed[i];
					v.speedStars[i].FadeTo(model.BotDisplayAlpha, delay: time, time: 0.0f);

					v.spinStars[i].Sprite = model.Spin[i];
					v.spinStars[i].FadeTo(model.BotDisplayAlpha, delay: time, time: 0.0f);
				}

				v.title      .FadeTo(model.TopDisplayAlpha, delay: time, time: 0.0f);
				v.description.FadeTo(model.TopDisplayAlpha, delay: time, time: 0.0f);
				v.attributes .FadeTo(model.BotDisplayAlpha, delay: time, time: 0.0f);
				v.starBase   .FadeTo(model.BotDisplayAlpha, delay: time, time: 0.0f);

				Sfx.Effects.DisplayBatDetails().Play();
			}

			void DisplayCloseButton()
			{
				v.closeButton.StopAllTweens();
				v.closeButton.FadeTo(1.0f, delay: 0.4f);
			}

			void DisplaySelectPanel()
			{
				v.selectPanel.StopAllTweens();
				v.selectPanel.AnimateIn(delay: 0.0f, time: 0.25f);
			}

			void OnBatFocused(int index)
			{
				// Stored before anything else because BatSelected and OnFocusing later read
				// FocusedIndex.
				v.vm.FocusedIndex = index;

				var batSelectorModel = v.vm.BatSelectorModels[index];

				M.Log4(this).Debug("Focused: {0}    {1}    {2}", index, batSelectorModel.Locked ? "L" : " ", batSelectorModel.Name);

				var batSelectorViewModel = v.vm.ViewModel();

				DisplayBatDetails(batSelectorViewModel);

				// The grey panels are retracted only when they exist, which is when
				// vm.HasLockedBats is true.
				if (batSelectorModel.Locked)
					v.DisplayLockedPanels();
				else if(v.vm.HasLockedBats)
					v.RetractLockedPanels();

				// The select panel is shown only for unlocked bats, so only an unlocked bat can be
				// confirmed.
				if (batSelectorModel.Locked == false)
					DisplaySelectPanel();
					
				DisplayCloseButton();
			}

			void OnFocusing()
			{
				v.RetractPanels();

				// The index is the one focused before this spin, so a locked overlay still showing
				// from it is faded out.
				var bsm = v.vm.BatSelectorModels[v.vm.FocusedIndex];

				if (bsm.Locked)
					v.RetractLockedPanels();
			}
			#endregion
		}

		#endregion
	}
}
