/*
 * Builds and runs the results overlay shown after a match. OnPrepare creates the retained
 * materials, the root overlay group and every panel, all parked off screen. OnDisplay then runs a
 * chain in order: slide everything in, show the trophies screen if any trophies were won, show the
 * boost giveaway if one is available, and only then enable input. The continue, quit, restart and
 * back actions disable input and hand off to the presenter. OnDispose releases the materials and
 * disposes child screens and panels, so OnPrepare must run before any display or animate-out call.
 */
using System;
using System.Collections;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using static Dalvitro.Unity.UnityInstances;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Atlases;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using EaseType = iTween.EaseType;
using LoopType = iTween.LoopType;
using Graphic = Dalvitro.Unity.Ui.Orthographic.Graphic;
using Sprite = Dalvitro.Unity.Ui.Orthographic.Sprite;
using Label = Dalvitro.Unity.TTT.UI.Widgets.Label;
using Panel = Dalvitro.Unity.TTT.UI.Widgets.Panel;


namespace Dalvitro.Unity.TTT.UI.MatchResults
{
	public class MatchResultsView
	:	View <MatchResultsPresenter>
	,	IMatchResults
	,	IRestartMatches
	,	IMatchResultPresentable
	{
		private readonly IScreenFactory                   screenFactory;
		private readonly IMatchResultsTranslations        translations;
		private readonly MatchResultsVM                   vm;
		/// <summary>
		/// Set only when a boost award is shown, so it stays null otherwise and OnDispose must
		/// tolerate that.
		/// </summary>
		private          IRandomBoostGiveaway             boostGiveAwayScreen;
		/// <summary>
		/// Created in both layouts, so AnimateIn and AnimateOutLeftwards can use it without a null
		/// check.
		/// </summary>
		private          ClearPanel                       continuePanel;
		/// <summary>
		/// Null unless vm.RequiresFade was true when AnimateIn ran.
		/// </summary>
		private          Fade.IModalToken                 fadeToken;
		private          GamesPanel                       gamesPanel;
		/// <summary>
		/// Root group that parents the title, all three panels and the button panels, so moving it
		/// moves them together.
		/// </summary>
		private          OverlayGroup                     instance;
		private          MatchPanel                       matchesPanel;
		/// <summary>
		/// Results-atlas material shared by the nested panels through v.materialis, so it must
		/// exist before they are constructed.
		/// </summary>
		private          IMaterialis                      materialis;
		private          IMaterialis                      p1FlagMaterialis;
		private          IMaterialis                      p2FlagMaterialis;
		/// <summary>
		/// Only created when vm.DisplayQuitRestart is true.
		/// </summary>
		private          ClearPanel                       quitRestartPanel;
		private          StatisticsPanel                  statisticsPanel;
		private          UI.Widgets.Label                 title;
		/// <summary>
		/// Set only when trophies were won.
		/// </summary>
		private          ITrophiesWon                     trophyScreen;

		public MatchResultsView ( IScreenFactory       screenFactory
								, MatchResultsVM        vm
								, MatchResultsPresenter presenter
								, IMatchResultsTranslations translations
								)
		: base ( presenter )
		{
			this.vm = vm;
			this.translations = translations;
			this.screenFactory = screenFactory;
			// Gives the presenter its back-reference to this view before any request can reach it.
			presenter.View = this;
			// The back button forwards the quit/restart flag so the presenter knows which layout
			// is on screen.
			RegisterBackButtonAction ( () => { presenter.RequestBack ( vm.DisplayQuitRestart ); } );
		}

		public void AnimateOut ( Action onComplete )
		{
			// The interface-level exit always uses the downward slide.
			AnimateOutDown ( onComplete );
		}

		public void AnimateOutDown ( Action oc = null )
		{
			// Back button and input are cut off first so nothing can trigger another request while
			// the overlay leaves.
			DeregisterBackButtonAction ();
			DisableInput ();
			// The token exists only if a fade was started in AnimateIn.
			if ( fadeToken != null )
				fadeToken.FadeOutAndDispose ( 0, 0.4f );
			// Moves the whole group to a y of one screen height; the optional callback runs when
			// that move ends.
			instance.MoveTo ( y: YScreen.height, time: 0.5f, easeType: EaseType.easeInOutQuad, onComplete: oc );

			Effects
			.OptionsOverlayClose ()
			.Play ();
		}

		public void AnimateOutLeftwards ( Action oc = null )
		{
			DeregisterBackButtonAction ();
			DisableInput ();
			if ( fadeToken != null )
				fadeToken.FadeOutAndDispose ( 0, 0.4f );
			// Detaching the continue panel keeps it from travelling with the group, so it animates
			// out on its own instead of sliding left.
			continuePanel.Parent = null;
			continuePanel.AnimateOut ( 0, 0.4f );

			// The target is one screen width plus 200 scaled units past the left edge, so the
			// group ends fully off screen with margin.
			instance.MoveTo ( null, EaseType.easeInQuad, x: -YScreen.width - ( float ) ( SX ) 200, time: 0.5f, onComplete: oc );

			Effects
			.OptionsOverlayClose ()
			.Play ();
		}

		protected override void OnDisplay ( Action oc )
		{
			// Input stays off for the whole chain and is re-enabled only by the EnableInput step.
			DisableInput ();
			presenter.TrackScreen ();
			// @formatter:off
			Start.Call           ( AnimateIn )
				 .Then           ( DisplayTrophiesWonIfNeeded )
				 .Then           ( DisplayRandomBoostGiveaway )
				 .Then           ( EnableInput )
				 .Then           ( oc )
				 .Run            ();
			// @formatter:on
		}

		protected override void OnDispose ()
		{
			// The If-Not-Null helpers are needed because the trophy, boost and quit/restart
			// objects, and the fade token, exist only in some runs.
			materialis.ReleaseIfNotNull        ();
			p1FlagMaterialis.ReleaseIfNotNull  ();
			p2FlagMaterialis.ReleaseIfNotNull  ();
			trophyScreen.DisposeIfNotNull      ();
			boostGiveAwayScreen.DisposeIfNotNull ();
			continuePanel.DisposeIfNotNull     ();
			quitRestartPanel.DisposeIfNotNull  ();
			instance.DisposeIfNotNull          ();
			fadeToken.DisposeIfNotNull         ();
		}

		protected override void OnPrepare ()
		{
			// Materials are created before the panels because the panel constructors read their
			// Material properties.
			materialis        = new Materialis ( Shaders.AlphaSelfIllumAlphaCombine, Textures.Atlases.ResultsAtlas ).Retain ();
			// Each player's flag gets its own material built from that player's flag texture,
			// while both use the same FlagAtlas.Flag sprite.
			p1FlagMaterialis  = new Materialis ( Shaders.AlphaSelfIllumAlphaCombine, Textures.Atlases.Flag ( vm.MatchPanel.P1Flag ) ).Retain ();
			p2FlagMaterialis  = new Materialis ( Shaders.AlphaSelfIllumAlphaCombine, Textures.Atlases.Flag ( vm.MatchPanel.P2Flag ) ).Retain ();
			instance          = new OverlayGroup ( "Results"
										, null
										, new PPoint ( 0, 0 )
										);

			// @formatter:off
			title      = Label.Create ( "Title"
										, vm.Title
										, Styles.TitleSilver
										, null
										, ( SX ) 132
										, instance
										, new SPoint ( 480, 75 )
										, null
										, 7 + Label.AddZIndexDebugValue ( 0.1f )
										, null
										, null
										, null
										, ( SX ) 900
										, null
										, TextAnchor2.MiddleCenter
										, TextAlignment2.Center
										, TextOverflowX.Scaled
										, 13
										, strokeSize: ( SX ) 5.28f
										);
			// @formatter:on
			title.MoveOffScreenTop ();
			// The statistics panel is itself a View, so its panel and material are built by its
			// own Prepare call.
			statisticsPanel = new StatisticsPanel ( this, vm.StatisticsPanel );
			statisticsPanel.Prepare ();
			matchesPanel = new MatchPanel ( this, vm.MatchPanel );
			gamesPanel = new GamesPanel ( this, vm.GamesPanel );

			// The quit/restart layout also builds the continue panel; the plain layout builds only
			// the continue panel.
			if ( vm.DisplayQuitRestart )
				CreatePanels ();
			else
				CreateContinuePanel ();

			instance.ForceOffScreenLoad ( Common.GuiCamera );
		}

		private IEnumerator AnimateIn ( Action onComplete )
		{
			// The fade token is kept so both animate-out paths can fade it out and dispose it.
			if ( vm.RequiresFade )
				fadeToken = Fade.GoModal ( 0, 0.4f, 0.6f );
			Effects
			.OptionsOverlayOpen ()
			.Play ();
			// The title starts off the top and slides to y 75 while fading to full opacity.
			title.MoveTo ( easeType: EaseType.easeInOutQuad, time: 0.4f, y: ( PY ) 75 );
			title.FadeTo ( 1, null, EaseType.linear, null, true, LoopType.none, null, 0.4f );

			matchesPanel.AnimateIn ();
			gamesPanel.AnimateIn ();
			// An empty callback is passed because this coroutine paces itself with fixed waits
			// instead of waiting for the statistics panel.
			statisticsPanel.Display ( delegate { } );
			// Buttons appear 0.5 s after the panels start, and onComplete fires 0.6 s later, about
			// 1.1 s after the start.
			yield return new WaitForSeconds ( 0.5f );
			continuePanel.AnimateIn ( 0, 0.4f, true );
			if ( vm.DisplayQuitRestart )
				quitRestartPanel.AnimateIn ( 0, 0.4f, true );

			yield return new WaitForSeconds ( 0.6f );
			onComplete ();
		}

		private void CreateContinuePanel ()
		{
			continuePanel = ClearPanel.CreateContinue ( OnContinueRequested
													, ( SY ) 46
													, parent: instance
													);
		}

		private void CreatePanels ()
		{
			quitRestartPanel = ClearPanel.CreateLeftDualPanel ( OnQuitRequested
														, OnRestartRequested
														, translations.Quit.Text
														, translations.Restart.Text
														, ( PX ) 660
														, yFromBottom: ( SY ) 46
														, parent: instance
														);
			// Created after the quit/restart panel so it can reuse that panel's font size and the
			// buttons match.
			continuePanel = ClearPanel.CreateContinue ( OnContinueRequested
													, quitRestartPanel.FontSize
													, ( SY ) 46
													, parent: instance
													);
		}

		private void DisplayRandomBoostGiveaway ( Action onComplete )
		{
			// Calls the continuation directly so the chain still moves on to EnableInput when
			// there is nothing to show.
			if ( !vm.BoostAwardAvailable )
			{
				onComplete ();
				return;
			}
			// The giveaway screen receives onComplete and is responsible for resuming the chain;
			// the field lets OnDispose dispose it.
			boostGiveAwayScreen = screenFactory.CreateRandomBoostGiveaway ( vm.BoostWon, onComplete );
			boostGiveAwayScreen.PrepareAndDisplay ();
		}

		private void DisplayTrophiesWonIfNeeded ( Action onComplete )
		{
			int[] trophies = vm.Trophies;
			// vm.Trophies must be a non-null array; only its length decides whether the screen is
			// shown.
			if ( trophies.Length == 0 )
			{
				//no trophy screen if no trophies won
				onComplete ();
				return;
			}

			// The screen is kept in a field so OnDispose can dispose it.
			trophyScreen = screenFactory.CreateTrophiesWon ( trophies, onComplete );
			trophyScreen.PrepareAndDisplay ();
		}

		private void OnContinueRequested ()
		{
			// Input is disabled before the request so a second tap cannot send a duplicate
			// request; the same applies to quit and restart.
			DisableInput ();
			presenter.RequestContinue ();
		}

		private void OnQuitRequested ()
		{
			DisableInput ();
			presenter.RequestQuit ();
		}

		private void OnRestartRequested ()
		{
			DisableInput ();
			presenter.RequestRestart ();
		}

		/// <summary>
		/// Red panel with one column per game: a result circle for each player and that player's
		/// score over it.
		/// </summary>
		private class GamesPanel
		{
			private readonly Panel panel;
			public GamesPanel ( MatchResultsView v, MatchResultsVM.GamesPanelData model )
			{
				Dalvitro.Unity.Widgets.IInstance instance = v.instance;
				// The panel's laid-out x of 552 is also the target of AnimateIn.
				panel = Panel.CreateRed ( new SPoint ( 552, 140 ), 12, 6, instance, "GamesPanel", 5 );
				// The loop runs on P1Circles' length and indexes P2Circles with the same i, so
				// P2Circles must be at least as long.
				for ( var i = 0; i < model.P1Circles.Length; i++ )
				{
					var  name    = "P1GamesCircle" + i;
					Sprite graph = model.P1Circles[ i ];
					// Columns are 70 units apart starting at x 16; for i = 2 the circle sits at x
					// 156, P1 at y 20 and P2 at y 92.
					Graphic.Create ( v.materialis.Material
								, graph
								, name: name
								, position: new SPoint ( 16 + ( i * 70 ), 20 )
								, zOrder: 4
								, parent: panel
								);
					name = "P2GamesCircle" + i;
					graph = model.P2Circles[ i ];
					Graphic.Create ( v.materialis.Material
								, graph
								, name: name
								, position: new SPoint ( 16 + ( i * 70 ), 92 )
								, zOrder: 4, parent: panel
								);
				}

				// Score labels use x 60 + 70 i, so score i lines up with circle column i; for i =
				// 2 that is x 200.
				for ( var i = 0; i < model.P1Scores.Length; i++ )
				{
					// Lang.Switch picks a per-language value; here the first language gets a
					// 1-unit different y and a wider label.
					Label.Create ( name: "P1Games" + i
								, text: model.P1Scores[ i ]
								, font: Fonts.CooperBlackBt
								, fontSize: ( SX ) 40
								, parent: panel
								, position: new SPoint ( 60 + ( i * 70 ), Lang.Switch ( 57, 58, 58, 58, 58 ) )
								, zindex: 8 + Label.AddZIndexDebugValue ( 0.1f )
								, color: Color.white
								, width: ( SX ) Lang.Switch ( 40, 36, 36, 36, 36 )
								, textAnchor: TextAnchor2.MiddleCenter
								, alignment: TextAlignment2.Center
								, overflowX: TextOverflowX.Scaled
								);
					Label.Create ( name: "P2Games" + i
								, text: model.P2Scores[ i ]
								, font: Fonts.CooperBlackBt
								, fontSize: ( SX ) 40
								, parent: panel
								, position: new SPoint ( 60 + ( i * 70 ), Lang.Switch ( 129, 130, 130, 130, 130 ) )
								, zindex: 8 + Label.AddZIndexDebugValue ( 0.1f )
								, color: Color.white
								, width: ( SX ) Lang.Switch ( 40, 36, 36, 36, 36 )
								, textAnchor: TextAnchor2.MiddleCenter
								, alignment: TextAlignment2.Center
								, overflowX: TextOverflowX.Scaled
								);
				}

				// Starts off the right edge, and AnimateIn slides it back to x 552.
				panel.MoveOffScreenRight ();
			}

			public void AnimateIn () { panel.MoveTo ( null, EaseType.easeInOutQuad, true, time: 0.4f, x: ( SX ) 552 ); }
		}

		/// <summary>
		/// Black panel listing both players' match counts, names and flags.
		/// </summary>
		private class MatchPanel
		{
			private readonly Panel panel;
			public MatchPanel ( MatchResultsView v, MatchResultsVM.MatchPanelData model )
			{
				Dalvitro.Unity.Widgets.IInstance instance = v.instance;
				// Created at x -20 and parked off the left edge; AnimateIn brings it to x -18.
				panel = Panel.CreateBlack ( new SPoint ( -20, 140 ), 16, 6, instance, "MatchPanel", 5 );
				Sprite graph = ResultsAtlas.PlayerNameBoxes;
				// Name boxes use z order 5, games boxes 6 and the match count labels 7, so each
				// layer draws over the one below.
				Graphic.Create ( v.materialis.Material
							, graph
							, name: "PlayerNameBoxes"
							, position: new SPoint ( 124, 20 )
							, zOrder: 5
							, parent: panel
							);
				graph = model.P1GamesBox;
				Graphic.Create ( v.materialis.Material
							, graph
							, name: "P1GamesBox"
							, position: new SPoint ( 40, 20 )
							, zOrder: 6
							, parent: panel
							);
				graph = model.P2GamesBox;
				Graphic.Create ( v.materialis.Material
							, graph
							, name: "P2GamesBox"
							, position: new SPoint ( 40, 90 )
							, zOrder: 6
							, parent: panel
							);
				Label.Create ( name: "P1Games"
							, text: model.P1Matches
							, font: Fonts.CooperBlackBt
							, fontSize: ( SX ) 40
							, parent: panel
							, position: new SPoint ( 86, Lang.Switch ( 59, 60, 60, 60, 60 ) )
							, zindex: 7 + Label.AddZIndexDebugValue ( 0.1f )
							, color: Color.white
							, width: ( SX ) 50
							, textAnchor: TextAnchor2.MiddleCenter
							, alignment: TextAlignment2.Center
							, overflowX: TextOverflowX.Scaled
							);
				Label.Create ( name: "P2Games"
							, text: model.P2Matches
							, font: Fonts.CooperBlackBt
							, fontSize: ( SX ) 40
							, parent: panel
							, position: new SPoint ( 86, Lang.Switch ( 130, 131, 131, 131, 131 ) )
							, zindex: 7 + Label.AddZIndexDebugValue ( 0.1f )
							, color: Color.white
							, width: ( SX ) 50
							, textAnchor: TextAnchor2.MiddleCenter
							, alignment: TextAlignment2.Center
							, overflowX: TextOverflowX.Scaled
							);
				Label.Create ( name: "P1Name"
							, text: model.P1Name
							, font: Fonts.CooperBlackBt
							, fontSize: ( SX ) 40
							, parent: panel
							, position: new SPoint ( 144, 60 )
							, zindex: 6 + Label.AddZIndexDebugValue ( 0.1f )
							, color: Color.white
							, width: ( SX ) 304
							, textAnchor: TextAnchor2.MiddleLeft
							, alignment: TextAlignment2.Left
							, overflowX: TextOverflowX.Scaled
							);
				Label.Create ( name: "P2Name"
							, text: model.P2Name
							, font: Fonts.CooperBlackBt
							, fontSize: ( SX ) 40
							, parent: panel
							, position: new SPoint ( 144, 132 )
							, zindex: 6 + Label.AddZIndexDebugValue ( 0.1f )
							, color: Color.white
							, width: ( SX ) 304
							, textAnchor: TextAnchor2.MiddleLeft
							, alignment: TextAlignment2.Left
							, overflowX: TextOverflowX.Scaled
							);
				graph = FlagAtlas.Flag;
				// Both flags share one sprite but draw with each player's own flag material,
				// scaled to 0.48.
				Graphic.Create ( v.p1FlagMaterialis.Material, graph, name:                  "P1Flag", position:       new SPoint ( 460, 42 ), zOrder: 7, parent: panel ).Scale = 0.48f;
				graph                                              = FlagAtlas.Flag;
				Graphic.Create ( v.p2FlagMaterialis.Material, graph, name:                  "P2Flag", position:       new SPoint ( 460, 112 ), zOrder: 7, parent: panel ).Scale = 0.48f;
				panel.MoveOffScreenLeft ();
			}

			public void AnimateIn () { panel.MoveTo ( null, EaseType.easeInOutQuad, true, time: 0.4f, x: -( SX ) 18 ); }
		}

		/// <summary>
		/// Nested View with a placeholder presenter, so it gets the same Prepare, Display and
		/// Dispose lifecycle as the screen.
		/// </summary>
		private class StatisticsPanel
		:	View <NullPresenter>
		{
			private readonly MatchResultsVM.StatisticsData model;
			private readonly MatchResultsView             v;
			private          Panel                        panel;
			private          IMaterialis                  wiffWaffMaterial;

			public StatisticsPanel ( MatchResultsView v, MatchResultsVM.StatisticsData model )
			: base ( new NullPresenter () )
			{
				this.v = v;
				this.model = model;
			}

			protected override void OnDisplay ( Action oc )
			{
				// Slides the panel from below its parked position to y 302; oc runs when the move
				// ends.
				panel.MoveTo ( null, EaseType.easeInOutQuad, true, time: 0.4f, y: ( SY ) 302, onComplete: oc
							);
			}

			protected override void OnDispose () { wiffWaffMaterial.ReleaseIfNotNull (); }

			protected override void OnPrepare ()
			{
				// The backing material is given the black and red panel atlases plus a split value
				// of 0.28 for the TwoTexVertSplit shader.
				var blackRedBack = new Material ( Shaders.Custom.TwoTexVertSplit );
				wiffWaffMaterial = new Materialis ( Shaders.AlphaSelfIllum, model.WiffWaffTexture () ).Retain ();
				blackRedBack.SetTexture ( "_MainTex", Textures.Atlases.Panels.BlackAtlas );
				blackRedBack.SetTexture ( "_SubTex", Textures.Atlases.Panels.RedAtlas );
				blackRedBack.SetFloat ( "_XVert", 0.28f );
				panel = Panel.Create ( new SPoint ( 50, 302 )
									, 24
									, 6
									, blackRedBack
									, "MatchStatisticsPanel"
									, v.instance
									);
				// The WiffWaff graphic sits at y -5 with z order 14, so it overlaps the panel's
				// top edge and draws above the other panel contents.
				Graphic.Create ( wiffWaffMaterial.Material
							, new SSize ( 133, 187 )
							, name: "WiffWaff"
							, position: new SPoint ( 35, -5 )
							, zOrder: 14
							, parent: panel
							);
				// @formatter:off
				Label.Create ( name:       "Title"
							, text:       v.translations.MatchStatistics.Text
							, font:       Fonts.CooperBlackBt
							, fontSize:   ( SX ) 40
							, parent:     panel
							, position:   new SPoint ( 284, 32 )
							, zindex:          8 + Label.AddZIndexDebugValue ( 0.1f )
							, color:      Color.white
							, width:      ( SX ) 540
							, textAnchor: TextAnchor2.TopLeft
							, alignment: TextAlignment2.Left
							, overflowX: TextOverflowX.Wrapped
							, tracking: ( SX ) 4
							);
				// The two column headers sit at x 284 and x 545 over the value columns.
				Label.Create ( name:      "LabelsLeft"
							, text:      v.translations.PointsForWinning.Text
							, font:Fonts.CooperBlackBt
							, fontSize: ( SX ) 22
							, parent: panel
							, position: new SPoint ( 284, 88 )
							, zindex: 8 + Label.AddZIndexDebugValue ( 0.1f )
							, color:Color.white
							, width: ( SX ) 204
							, textAnchor:TextAnchor2.TopLeft
							, alignment:TextAlignment2.Left
							, overflowX: TextOverflowX.Visible
							, tracking: ( SX ) 2.2f
							, minSize: 0.9f
							);
				Label.Create ( name:              "LabelsRight"
							, text:              v.translations.PointsAgainst.Text
							, font:Fonts.CooperBlackBt
							, fontSize: ( SX ) 22
							, parent: panel
							, position: new SPoint ( 545, 88 )
							, zindex: 8 + Label.AddZIndexDebugValue ( 0.1f )
							, color:Color.white
							, width: ( SX ) 220
							, textAnchor:TextAnchor2.TopLeft
							, alignment:TextAlignment2.Left
							, overflowX:TextOverflowX.Visible
							, tracking: ( SX ) 2.2f
							, minSize: 0.9f
							);
				// @formatter:on

				for ( var i = 0; i < model.Values.Length; i++ )
				{
					// Values 0 to 2 go in the left column at x 485, all others in the right column
					// at x 768.
					var x = 768;
					if ( i < 3 )
						x = 485;

					var z = 0f;
					// Rows repeat every three values: index 4 lands in the right column on the
					// second row. An index above 5 gets no case and keeps y 0.
					switch ( i )
					{
						case 0:
						case 3:
							z = Lang.Switch ( 104, 107, 107, 107, 107 );
							break;
						case 1:
						case 4:
							z = Lang.Switch ( 130, 137, 137, 135, 135 );
							break;
						case 2:
						case 5:
							z = Lang.Switch ( 156, 167, 167, 164, 164 );
							break;
					}
					{
						Label.Create ( name:      "Value" + i
									, text:      model.Values[ i ]
									, font:Fonts.BradleyHandBold
									, fontSize: ( SX ) 24
									, parent: panel
									, position: new SPoint ( x, z )
									, zindex: 8 + Label.AddZIndexDebugValue ( 0.1f )
									, color:Color.white
									, width: ( SX ) 58
									, textAnchor:TextAnchor2.MiddleLeft
									, alignment:TextAlignment2.Left
									, overflowX: TextOverflowX.Scaled
									);
					}
				}
				// Parks the panel 50 scaled units past the screen height so it starts off screen
				// until OnDisplay moves it to 302.
				panel.Y = YScreen.height + ( float ) ( SY ) 50;
			}
		}
	}
}
