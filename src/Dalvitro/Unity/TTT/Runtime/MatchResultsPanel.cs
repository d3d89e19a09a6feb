/*
 * Builds and animates the end-of-match results screen. DoCreate acquires three materials, then
 * lays out a score label, a statistics panel, match and games panels and either a continue button
 * or an option pair plus continue button, all under one root area. Button clicks and closing go to
 * the presenter. Closing runs a fixed chain: animate the pieces back and fade the buttons, show an
 * optional boost giveaway popup, show a trophies popup when any were won, then destroy the view
 * and call the caller's callback. The nested panels read the owner's root and materials, so they
 * must be built after DoCreate has acquired those.
 */
using System;
using System.Collections;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Multiplayer;
using UnityEngine;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class MatchResultsPanel : ViewController<MatchResultsPresenter>, IMatchResultsView
	{
		private readonly IPopupFactory _popupFactory;
		private readonly MatchResultsStrings _strings;
		private readonly MatchResultsModel _model;

		/// <summary>
		/// Assigned only while closing, and only when the model allows a giveaway; it stays null
		/// otherwise.
		/// </summary>
		private BoostGiveaway _boostGiveaway;
		private ActionButton _continueButton;
		/// <summary>
		/// Assigned in AnimateOut only when the model asks for a dimmer, which is why SlideIn and
		/// SlideOut check it for null.
		/// </summary>
		private Dimmer.Overlay _dimmer;
		private GamesPanel _gamesPanel;
		/// <summary>
		/// Parent of every element built here; SlideIn and SlideOut move it, and the nested panels
		/// attach their content to it.
		/// </summary>
		private Area _root;
		private MatchPanel _matchPanel;

		/// <summary>
		/// Acquired in DoCreate and released in DoDispose. The atlas material backs the sprites of
		/// the match and games panels, and each flag material backs one player's flag.
		/// </summary>
		private MaterialHandle _atlasMaterial;
		private MaterialHandle _player1FlagMaterial;
		private MaterialHandle _player2FlagMaterial;

		/// <summary>
		/// Assigned only when the model has options; AnimateOut checks HasOptions before fading it.
		/// </summary>
		private ActionButton _optionButtons;
		private StatisticsPanel _statistics;
		private TextLabel _score;
		private TrophiesWonPopup _trophiesWon;

		/// <summary>
		/// Slides the root in and calls onShown when the move ends.
		/// </summary>
		public void ShowResults(Action onShown)
		{
			SlideIn(onShown);
		}

		/// <summary>
		/// Moves the root vertically to the content top over 0.5 s and fades the primary music
		/// layer to zero; onComplete runs when the tween ends.
		/// </summary>
		public void SlideIn(Action onComplete = null)
		{
			this.ValidateThatIOpen();
			ThrowIfDisposed();
			if (_dimmer != null)
			{
				_dimmer.FadeTo(0f, 0.4f);
			}

			Tweens.MoveTo(_root, null, iTween.EaseType.easeInOutQuad, null, null, 0.5f, null,
				(float) ScreenLayout.ContentTop, null, iTween.LoopType.none, onComplete, null);
			MusicPlayer.Current.PrimaryLayer().FadeTo(0f);
		}

		/// <summary>
		/// Moves the root horizontally past the left edge, one screen width plus a 200-unit margin,
		/// over 0.5 s, then calls onComplete.
		/// </summary>
		public void SlideOut(Action onComplete = null)
		{
			this.ValidateThatIOpen();
			ThrowIfDisposed();
			if (_dimmer != null)
			{
				_dimmer.FadeTo(0f, 0.4f);
			}

			// The continue button is detached from the root first, so it fades where it is instead
			// of travelling with the root.
			_continueButton.Parent = null;
			_continueButton.Fade(0f, 0.4f);

			Tweens.MoveTo(_root, null, iTween.EaseType.easeInQuad, null, null, 0.5f,
				-ScreenLayout.Width - Dimension.From100(Dimension.From100(200f)), null, null, iTween.LoopType.none,
				onComplete, null);
			MusicPlayer.Current.PrimaryLayer().FadeTo(0f);
		}

		/// <summary>
		/// Records the screen name through the presenter, then runs the close chain in order.
		/// AnimateOut, ShowBoostGiveaway and ShowTrophiesWon each call the callback they receive
		/// when they finish, so an open popup holds the chain until it completes. Destroying the
		/// view and calling onClosed come last.
		/// </summary>
		protected override void DoClose(Action onClosed)
		{
			ThrowIfDisposed();
			Presenter.TrackClosing();
			Sequence.Start(AnimateOut)
				.Then(ShowBoostGiveaway)
				.Then(ShowTrophiesWon)
				.Then(DestroyView)
				.Then(onClosed)
				.Run(null);
		}

		/// <summary>
		/// Releases the three materials acquired in DoCreate and disposes the popups, buttons, root
		/// and dimmer. The popups and dimmer exist only if closing reached them.
		/// </summary>
		protected override void DoDispose()
		{
			Handles.Release<MaterialHandle>(_atlasMaterial);
			Handles.Release<MaterialHandle>(_player1FlagMaterial);
			Handles.Release<MaterialHandle>(_player2FlagMaterial);
			Disposables.Dispose(_trophiesWon);
			Disposables.Dispose(_boostGiveaway);
			Disposables.Dispose(_continueButton);
			Disposables.Dispose(_optionButtons);
			Disposables.Dispose(_root);
			Disposables.Dispose(_dimmer);
		}

		protected override void DoCreate()
		{
			// Materials are acquired first because the nested panels read them from the owner
			// while they build.
			_atlasMaterial = new MaterialRequest(Assets.Shaders.UnlitTransparent, Assets.Textures.Ui.Atlas, null)
				.Acquire();
			_player1FlagMaterial = new MaterialRequest(Assets.Shaders.UnlitTransparent,
				Assets.Textures.Ui.Flag(_model.Match.Player1Country), null).Acquire();
			_player2FlagMaterial = new MaterialRequest(Assets.Shaders.UnlitTransparent,
				Assets.Textures.Ui.Flag(_model.Match.Player2Country), null).Acquire();

			// Root centred at the origin. Every label, panel and button is parented to it, and it
			// is attached to the results menu layer at the end of DoCreate.
			_root = new Area("Results", null, CenterPoint.ToPlacement(new CenterPoint(0f, 0f)), null, null, 1f);

			_score = TextLabel.Create("Title", _model.ScoreText, TextPresets.Score, null,
				Dimension.From100(Dimension.From100(132f)), _root,
				TopLeftPoint.ToPlacement(new TopLeftPoint(480f, 75f)), null, 7f + TextLabel.DepthOffset(0.1f),
				null, null, null, Dimension.From100(Dimension.From100(900f)), null,
				TextPivot.Center, HorizontalAlign.Center, VerticalAlign.Center, 13f, null, null,
				Dimension.From100(Dimension.From100(5.28f)), null, null, null, null, null, null, false);
			Tweens.PopIn(_score, null, iTween.EaseType.linear, null, null, iTween.LoopType.none, null);

			// The statistics panel is a view controller of its own and is opened here. The match
			// and games panels are plain objects that build and slide in from their constructors.
			_statistics = new StatisticsPanel(this, _model.Statistics);
			_statistics.Open(null);

			_matchPanel = new MatchPanel(this, _model.Match);
			_gamesPanel = new GamesPanel(this, _model.Games);

			// With options, this builds an option pair plus a continue button placed from it;
			// without options, only a continue button.
			if (_model.HasOptions)
			{
				CreateOptionButtons();
			}
			else
			{
				CreateContinueButton();
			}

			Layers.Attach(_root, RenderLayers.Menu.Results);
		}

		/// <summary>
		/// Runs as a coroutine. It shows the dimmer if the model wants one, fades the secondary
		/// music layer, moves the score to y 75 while scaling it to 1, returns the match and games
		/// panels and closes the statistics. After 0.5 s the buttons fade over 0.4 s, and after a
		/// further 0.6 s onComplete is called, about 1.1 s in total.
		/// </summary>
		private IEnumerator AnimateOut(Action onComplete)
		{
			if (_model.ShowsDimmer)
			{
				_dimmer = Dimmer.Show(0f, 0.4f, 0.6f, null, 0f, null, null);
			}

			MusicPlayer.Current.SecondaryLayer().FadeTo(0f);

			Tweens.MoveTo(_score, null, iTween.EaseType.easeInOutQuad, null, null, 0.4f, null,
				DimensionTop.From100(DimensionTop.From100(75f)), null, iTween.LoopType.none, null, null);
			ScaleTweens.ScaleTo(_score, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null,
				0.4f, null, null);

			_matchPanel.BringBack();
			_gamesPanel.BringBack();
			// An empty callback is passed, because the coroutine waits on its fixed delays rather
			// than on this close.
			_statistics.Close(() => { });

			yield return new WaitForSeconds(0.5f);

			// Both layouts create a continue button, so it is faded without a check.
			_continueButton.FadeTo(0f, 0.4f, true, null);
			if (_model.HasOptions)
			{
				_optionButtons.FadeTo(0f, 0.4f, true, null);
			}

			yield return new WaitForSeconds(0.6f);
			onComplete.Invoke();
		}

		private void CreateContinueButton()
		{
			_continueButton = ActionButton.CreateSingle(OnContinueClicked,
				DimensionY.From100(DimensionY.From100(46f)), null, _root, 7f);
		}

		private void CreateOptionButtons()
		{
			_optionButtons = ActionButton.CreatePair(OnFirstOptionClicked, OnSecondOptionClicked,
				_strings.FirstOption.Text, _strings.SecondOption.Text,
				DimensionX.From100(DimensionX.From100(660f)), null, null,
				DimensionY.From100(DimensionY.From100(46f)), _root, 1f);
			// Positioned from the top of the option pair, so it must be created after the pair.
			_continueButton = ActionButton.CreateSingle(OnContinueClicked, _optionButtons.Top,
				DimensionY.From100(DimensionY.From100(46f)), _root, 7f);
		}

		/// <summary>
		/// Moves straight on when no giveaway is allowed. Otherwise the popup receives onComplete,
		/// and the chain waits until the popup calls it.
		/// </summary>
		private void ShowBoostGiveaway(Action onComplete)
		{
			if (!_model.CanGetBoostGiveaway)
			{
				onComplete.Invoke();
				return;
			}

			_boostGiveaway = _popupFactory.CreateRandomBoostGiveaway(_model.BoostGiveawayContext, onComplete);
			((IShowable) _boostGiveaway).Show(null);
		}

		private void ShowTrophiesWon(Action onComplete)
		{
			// An empty array means no trophies were won, and the step completes at once.
			int[] trophies = _model.TrophiesWon;
			if (trophies.Length == 0)
			{
				onComplete.Invoke();
				return;
			}

			_trophiesWon = _popupFactory.CreateTrophiesWon(trophies, onComplete);
			((IShowable) _trophiesWon).Show(null);
		}

		/// <summary>
		/// Click handlers refuse to run after disposal and forward to the presenter.
		/// </summary>
		private void OnContinueClicked()
		{
			ThrowIfDisposed();
			Presenter.Continue();
		}

		private void OnFirstOptionClicked()
		{
			ThrowIfDisposed();
			Presenter.ChooseFirst();
		}

		private void OnSecondOptionClicked()
		{
			ThrowIfDisposed();
			Presenter.ChooseSecond();
		}

		/// <summary>
		/// Shows per-game results in a framed panel at x 552, one column per game and 70 units
		/// apart. Player 1's circle sits at y 20 and player 2's at y 92. The circle loop counts
		/// player 1's entries but also indexes player 2's array, so player 2 needs at least as many
		/// entries; the labels do the same with their own arrays.
		/// </summary>
		private sealed class GamesPanel
		{
			private readonly Panel _content;

			public GamesPanel(MatchResultsPanel owner, MatchResultsModel.GamesData games)
			{
				_content = Panel.CreateFramed(TopLeftPoint.ToPlacement(new TopLeftPoint(552f, 140f)), 12, 6,
					owner._root, "GamesPanel", 5f);

				for (int i = 0; i < games.Player1Circles.Length; i++)
				{
					// Column x is 16 + i * 70, so game 2 sits at 156.
					SpriteView.Create(owner._atlasMaterial.Material, games.Player1Circles[i], null,
						"P1GamesCircle" + i, TopLeftPoint.ToPlacement(new TopLeftPoint(16 + i * 70, 20f)), null, 4f,
						_content, 1f, SpriteFlip.None, 1f);

					SpriteView.Create(owner._atlasMaterial.Material, games.Player2Circles[i], null,
						"P2GamesCircle" + i, TopLeftPoint.ToPlacement(new TopLeftPoint(16 + i * 70, 92f)), null, 4f,
						_content, 1f, SpriteFlip.None, 1f);
				}

				for (int i = 0; i < games.Player1Labels.Length; i++)
				{
					// Labels sit 44 units right of their circles, at 60 + i * 70. Their y and size
					// come from five screen-dependent picks.
					TextLabel.Create("P1Games" + i, games.Player1Labels[i], null, Assets.Fonts.Bold,
						Dimension.From100(Dimension.From100(40f)), _content,
						TopLeftPoint.ToPlacement(new TopLeftPoint(60 + i * 70,
							ScreenDependentValue.Pick(57f, 58f, 58f, 58f, 58f))),
						null, 8f + TextLabel.DepthOffset(0.1f), null, Color.white, null,
						Dimension.From100(Dimension.From100(ScreenDependentValue.Pick(40f, 36f, 36f, 36f, 36f))), null,
						TextPivot.Center, HorizontalAlign.Center, VerticalAlign.Center, null, null, null, null, null,
						null, null, null, null, null, false);

					TextLabel.Create("P2Games" + i, games.Player2Labels[i], null, Assets.Fonts.Bold,
						Dimension.From100(Dimension.From100(40f)), _content,
						TopLeftPoint.ToPlacement(new TopLeftPoint(60 + i * 70,
							ScreenDependentValue.Pick(129f, 130f, 130f, 130f, 130f))),
						null, 8f + TextLabel.DepthOffset(0.1f), null, Color.white, null,
						Dimension.From100(Dimension.From100(ScreenDependentValue.Pick(40f, 36f, 36f, 36f, 36f))), null,
						TextPivot.Center, HorizontalAlign.Center, VerticalAlign.Center, null, null, null, null, null,
						null, null, null, null, null, false);
				}

				Tweens.SlideInRight(_content, null, iTween.EaseType.linear, null, null, iTween.LoopType.none, null);
			}

			/// <summary>
			/// Moves the panel back to x 552, its placement x, over 0.4 s.
			/// </summary>
			public void BringBack()
			{
				Tweens.MoveTo(_content, null, iTween.EaseType.easeInOutQuad, true, null, 0.4f,
					Dimension.From100(Dimension.From100(552f)), null, null, iTween.LoopType.none, null, null);
			}
		}

		/// <summary>
		/// Match summary in a bordered panel placed at x -20. It holds games-won boxes and counts,
		/// names and flags for both players, with player 1's row above player 2's. It slides in
		/// from the left as soon as it is constructed.
		/// </summary>
		private sealed class MatchPanel
		{
			private readonly Panel _content;

			public MatchPanel(MatchResultsPanel owner, MatchResultsModel.MatchData match)
			{
				_content = Panel.CreateBordered(TopLeftPoint.ToPlacement(new TopLeftPoint(-20f, 140f)), 16, 6,
					owner._root, "MatchPanel", 5f);

				SpriteView.Create(owner._atlasMaterial.Material, Sprites.NameBoxes, null, "PlayerNameBoxes",
					TopLeftPoint.ToPlacement(new TopLeftPoint(124f, 20f)), null, 5f, _content, 1f, SpriteFlip.None, 1f);

				SpriteView.Create(owner._atlasMaterial.Material, match.Player1GamesBox, null, "P1GamesBox",
					TopLeftPoint.ToPlacement(new TopLeftPoint(40f, 20f)), null, 6f, _content, 1f, SpriteFlip.None, 1f);
				SpriteView.Create(owner._atlasMaterial.Material, match.Player2GamesBox, null, "P2GamesBox",
					TopLeftPoint.ToPlacement(new TopLeftPoint(40f, 90f)), null, 6f, _content, 1f, SpriteFlip.None, 1f);

				TextLabel.Create("P1Games", match.Player1Games, null, Assets.Fonts.Bold,
					Dimension.From100(Dimension.From100(40f)), _content,
					TopLeftPoint.ToPlacement(new TopLeftPoint(86f, ScreenDependentValue.Pick(59f, 60f, 60f, 60f, 60f))),
					null, 7f + TextLabel.DepthOffset(0.1f), null, Color.white, null,
					Dimension.From100(Dimension.From100(50f)), null,
					TextPivot.Center, HorizontalAlign.Center, VerticalAlign.Center, null, null, null, null, null, null,
					null, null, null, null, false);

				TextLabel.Create("P2Games", match.Player2Games, null, Assets.Fonts.Bold,
					Dimension.From100(Dimension.From100(40f)), _content,
					TopLeftPoint.ToPlacement(new TopLeftPoint(86f,
						ScreenDependentValue.Pick(130f, 131f, 131f, 131f, 131f))),
					null, 7f + TextLabel.DepthOffset(0.1f), null, Color.white, null,
					Dimension.From100(Dimension.From100(50f)), null,
					TextPivot.Center, HorizontalAlign.Center, VerticalAlign.Center, null, null, null, null, null, null,
					null, null, null, null, false);

				TextLabel.Create("P1Name", match.Player1Name, null, Assets.Fonts.Bold,
					Dimension.From100(Dimension.From100(40f)), _content,
					TopLeftPoint.ToPlacement(new TopLeftPoint(144f, 60f)),
					null, 6f + TextLabel.DepthOffset(0.1f), null, Color.white, null,
					Dimension.From100(Dimension.From100(304f)), null,
					TextPivot.Left, HorizontalAlign.Left, VerticalAlign.Center, null, null, null, null, null, null,
					null, null, null, null, false);

				TextLabel.Create("P2Name", match.Player2Name, null, Assets.Fonts.Bold,
					Dimension.From100(Dimension.From100(40f)), _content,
					TopLeftPoint.ToPlacement(new TopLeftPoint(144f, 132f)),
					null, 6f + TextLabel.DepthOffset(0.1f), null, Color.white, null,
					Dimension.From100(Dimension.From100(304f)), null,
					TextPivot.Left, HorizontalAlign.Left, VerticalAlign.Center, null, null, null, null, null, null,
					null, null, null, null, false);

				// Each flag is drawn over its whole texture at alpha 0.48.
				SpriteView.Create(owner._player1FlagMaterial.Material, SpriteRegions.Whole, null, "P1Flag",
					TopLeftPoint.ToPlacement(new TopLeftPoint(460f, 42f)), null, 7f, _content, 1f, SpriteFlip.None, 1f)
					.Alpha = 0.48f;
				SpriteView.Create(owner._player2FlagMaterial.Material, SpriteRegions.Whole, null, "P2Flag",
					TopLeftPoint.ToPlacement(new TopLeftPoint(460f, 112f)), null, 7f, _content, 1f, SpriteFlip.None, 1f)
					.Alpha = 0.48f;

				Tweens.SlideInLeft(_content, null, iTween.EaseType.linear, null, null, iTween.LoopType.none);
			}

			/// <summary>
			/// Moves the panel to x -18, two units right of its starting x, over 0.4 s.
			/// </summary>
			public void BringBack()
			{
				Tweens.MoveTo(_content, null, iTween.EaseType.easeInOutQuad, true, null, 0.4f,
					-Dimension.From100(Dimension.From100(18f)), null, null, iTween.LoopType.none, null, null);
			}
		}

		/// <summary>
		/// Statistics block with its own view-controller lifecycle and an empty presenter. DoCreate
		/// builds a gradient panel, a sprite, a title, two label columns and the values, then lifts
		/// the panel to 50 units below the content top. DoClose moves it back down to y 302, the y
		/// it was placed at, and invokes onClosed when the tween ends.
		/// </summary>
		private sealed class StatisticsPanel : ViewController<EmptyPresenter>
		{
			private readonly MatchResultsModel.StatisticsData _data;
			private readonly MatchResultsPanel _owner;
			private Panel _content;
			private MaterialHandle _material;

			public StatisticsPanel(MatchResultsPanel owner, MatchResultsModel.StatisticsData data)
				: base(new EmptyPresenter())
			{
				_owner = owner;
				_data = data;
			}

			protected override void DoClose(Action onClosed)
			{
				Tweens.MoveTo(_content, null, iTween.EaseType.easeInOutQuad, true, null, 0.4f, null,
					DimensionY.From100(DimensionY.From100(302f)), null, iTween.LoopType.none, onClosed, null);
			}

			protected override void DoDispose()
			{
				Handles.Release<MaterialHandle>(_material);
			}

			protected override void DoCreate()
			{
				var gradientMaterial = new Material(Assets.Shaders.Gradient.Shader);
				// The atlas texture comes from a delegate in the data, invoked once here; the
				// handle is released in DoDispose.
				_material = new MaterialRequest(Assets.Shaders.Unlit, _data.AtlasTexture.Invoke(), null).Acquire();
				gradientMaterial.SetTexture("_MainTex", Assets.Textures.Ui.Gradient.Main);
				gradientMaterial.SetTexture("_SubTex", Assets.Textures.Ui.Gradient.Sub);
				gradientMaterial.SetFloat("_XVert", 0.28f);

				_content = Panel.CreateWithMaterial(TopLeftPoint.ToPlacement(new TopLeftPoint(50f, 302f)), 24, 6,
					gradientMaterial, "MatchStatisticsPanel", _owner._root, 0f, null);

				SpriteView.Create(_material.Material, AtlasCell.ToRegion(new AtlasCell(133f, 187f)), null, "WiffWaff",
					TopLeftPoint.ToPlacement(new TopLeftPoint(35f, -5f)), null, null, false, 14f, _content, 1f,
					SpriteFlip.None, 1f);

				TextLabel.Create("Title", _owner._strings.StatisticsTitle.Text, null, Assets.Fonts.Bold,
					Dimension.From100(Dimension.From100(40f)), _content,
					TopLeftPoint.ToPlacement(new TopLeftPoint(284f, 32f)),
					null, 8f + TextLabel.DepthOffset(0.1f), null, Color.white, null,
					Dimension.From100(Dimension.From100(540f)), null,
					TextPivot.TopLeft, HorizontalAlign.Left, VerticalAlign.FirstLine, null, null, null,
					Dimension.From100(Dimension.From100(4f)), null, null, null, null, null, null, false);

				TextLabel.Create("LabelsLeft", _owner._strings.StatisticsLeftLabels.Text, null, Assets.Fonts.Bold,
					Dimension.From100(Dimension.From100(22f)), _content,
					TopLeftPoint.ToPlacement(new TopLeftPoint(284f, 88f)),
					null, 8f + TextLabel.DepthOffset(0.1f), null, Color.white, null,
					Dimension.From100(Dimension.From100(204f)), null,
					TextPivot.TopLeft, HorizontalAlign.Left, VerticalAlign.Top, null, null, null,
					Dimension.From100(Dimension.From100(2.2f)), null, null, null, 0.9f, null, null, false);

				TextLabel.Create("LabelsRight", _owner._strings.StatisticsRightLabels.Text, null, Assets.Fonts.Bold,
					Dimension.From100(Dimension.From100(22f)), _content,
					TopLeftPoint.ToPlacement(new TopLeftPoint(545f, 88f)),
					null, 8f + TextLabel.DepthOffset(0.1f), null, Color.white, null,
					Dimension.From100(Dimension.From100(220f)), null,
					TextPivot.TopLeft, HorizontalAlign.Left, VerticalAlign.Top, null, null, null,
					Dimension.From100(Dimension.From100(2.2f)), null, null, null, 0.9f, null, null, false);

				// Values fill two columns of three: indexes 0 to 2 at x 485 and 3 to 5 at x 768,
				// with the row given by the index modulo 3. For example, index 4 goes to x 768 on
				// the second row. An index above 5 gets x 768 and keeps y at 0.
				for (var index = 0; index < _data.Values.Length; index++)
				{
					var x = index < 3 ? 485 : 768;
					var y = 0f;
					switch (index)
					{
						case 0:
						case 3:
							y = ScreenDependentValue.Pick(104f, 107f, 107f, 107f, 107f);
							break;
						case 1:
						case 4:
							y = ScreenDependentValue.Pick(130f, 137f, 137f, 135f, 135f);
							break;
						case 2:
						case 5:
							y = ScreenDependentValue.Pick(156f, 167f, 167f, 164f, 164f);
							break;
					}

					TextLabel.Create("Value" + index, _data.Values[index], null, Assets.Fonts.Regular,
						Dimension.From100(Dimension.From100(24f)), _content,
						TopLeftPoint.ToPlacement(new TopLeftPoint(x, y)),
						null, 8f + TextLabel.DepthOffset(0.1f), null, Color.white, null,
						Dimension.From100(Dimension.From100(58f)), null,
						TextPivot.Left, HorizontalAlign.Left, VerticalAlign.Center, null, null, null, null, null,
						null, null, null, null, null, false);
				}

				// Replaces the placement y after all children are added.
				_content.Y = ScreenLayout.ContentTop + DimensionY.From100(DimensionY.From100(50f));
			}
		}
	}
}
