/*
 * Builds and drives a popup for picking an arena, a bat and, optionally, a best-of setting before
 * starting play. The popup has a sliding background panel holding an arena slider and preview, a
 * bat slider with a name and two four-star ratings, two bat previews drawn by offscreen cameras, a
 * play button and a profile picture panel. The constructor stores both configs, registers the
 * popup on the presenter and builds; BuildViews loads the sprite atlases before any Setup step
 * uses them. Slider moves, best-of clicks and play go to the presenter, while ShowBat,
 * RefreshArena and HideControls redraw views from the shared GameCharacterMenuConfig. The nested
 * helpers read the popup's private fields, so they must be created after the background clip and
 * atlases exist.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Titles.TTT.UI
{
    public sealed class VsBatPopup : AMenuPanel<IVsBatPopup>, IInputArea, IRenderCameraProvider, IVsBatView, IMouseWheelSubscriber, IMouseButtonSubscriber, IDisposable
    {
        #region Config

        private readonly IVsBatPopupConfig _popupConfig;

        #endregion

        #region Dependencies

        /// <summary>
        /// Shared menu state: current bat, arena index, lock states, stat visibility and names.
        /// Every refresh re-reads it instead of caching values in this class.
        /// </summary>
        private readonly GameCharacterMenuConfig _gameCharacterMenuConfig;

        #endregion

        #region Views

        private SpriteManager _arenaSprite;
        private TextSlider _arenaSlider;
        private Text _arenaSliderValueLabel;
        private Text _secondStatLabel;
        private Text _batNameLabel;
        private TextSlider _batSlider;
        private Text _firstStatLabel;
        /// <summary>
        /// Only created when best-of is enabled; BatButton parents its sprites to it, so it must
        /// exist before any button is built.
        /// </summary>
        private OneOffUIPanel _bestOfContainer;
        /// <summary>
        /// Stays null when BestOfEnabled is false; only the buttons' click handlers reach code that
        /// iterates it.
        /// </summary>
        private BatButton[] _bestOfButtons;
        private RatingContainer _secondStatRating;
        private SpriteManager _pictureSprite;
        private OneOffUIPanel _rootPanel;
        /// <summary>
        /// Holds the player's picture; it fades in and out with the play button.
        /// </summary>
        private PopupPanel _picturePanel;
        private VsPlayer _leftPlayer;
        private VsPlayer _rightPlayer;
        /// <summary>
        /// Parent of nearly every view, including players, ratings and sliders, so moving it slides
        /// the whole popup.
        /// </summary>
        private UnityClip _backgroundClip;
        private Button _playButton;
        private SpriteManager _starAtlas;
        private SpriteManager _uiAtlas;
        private RatingContainer _firstStatRating;

        #endregion

        /// <summary>
        /// Both configs are assigned before Build() runs, so anything it reaches can read them.
        /// </summary>
        public VsBatPopup(GameCharacterMenuConfig menuConfig, IVsBatPopup vsPopup, IVsBatPopupConfig popupConfig) : base(vsPopup)
        {
            _gameCharacterMenuConfig = menuConfig;
            _popupConfig = popupConfig;
            // Registers this instance as the presenter's window before building, so the presenter
            // can call back into ShowBat or RefreshArena.
            vsPopup.VsMenuWindow = this;
            Build();
        }

        public MenuCamera RenderCamera
        {
            get { return Presenter.Camera; }
        }

        public void AnimateOut(Action onComplete)
        {
            // Slides the background down to half the screen height plus the converted 200 units
            // over 0.4 s with ease-in; onComplete fires when this tween ends, not when the fades
            // finish.
            DisplayActions.MoveTo(_backgroundClip, null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, ScreenLayout.HalfHeight + LayoutUnits.Convert(LayoutUnits.Convert(200f)), null, iTween.LoopType.none, onComplete, null);
            _picturePanel.FadeOut(0f, 0.4f);
            _playButton.Hide(null);
            // Clears the text that AnimateIn put on the status bar.
            StatusBar.Clear();
            AudioEvents.Instance.MenuClosed().Play(0f);
        }

        /// <summary>
        /// Reads the arena index from the shared config, not from the slider, so the caller must
        /// have updated the config first. Updates the label and swaps the preview texture in the
        /// existing sprite manager.
        /// </summary>
        public void RefreshArena()
        {
            _arenaSliderValueLabel.Content = _popupConfig.ArenaName(_gameCharacterMenuConfig.ArenaIndex).Text;
            _arenaSprite.Reload(TextureSources.Arena(_gameCharacterMenuConfig.ArenaIndex));
            AudioEvents.Instance.ArenaChanged().Play(0f);
        }

        /// <summary>
        /// Public counterpart of UpdateBat: it also plays a lock sound and enables the play button
        /// only when the bat is playable.
        /// </summary>
        public void ShowBat(int batIndex)
        {
            var leftState = _gameCharacterMenuConfig.LeftLockState(batIndex);
            var rightState = _gameCharacterMenuConfig.RightLockState(batIndex);
            // Only the left player uses ShowLockState, which plays the locked or unlocked sound.
            // The right uses the silent SetLockState, so one change gives one sound.
            _leftPlayer.ShowLockState(leftState);
            _rightPlayer.SetLockState(rightState);
            RefreshBatStats();
            if (_gameCharacterMenuConfig.IsPlayable(batIndex))
            {
                _playButton.Enable();
                return;
            }
            _playButton.Disable();
        }

        /// <summary>
        /// Hides only the play button and picture panel. The background and status bar stay, unlike
        /// AnimateOut.
        /// </summary>
        public void HideControls()
        {
            _playButton.Hide(null);
            _picturePanel.FadeOut(0f, 0.4f);
        }

        /// <summary>
        /// Mirror of AnimateOut: the background rises to the converted 70 drop units with ease-out
        /// while the controls appear.
        /// </summary>
        protected override void AnimateIn(Action onComplete)
        {
            DisplayActions.MoveTo(_backgroundClip, null, iTween.EaseType.easeOutQuad, null, null, 0.4f, null, DropUnits.Convert(DropUnits.Convert(70f)), null, iTween.LoopType.none, onComplete, null);
            _playButton.Show(null);
            _picturePanel.FadeIn(0.4f, 0.4f, null);
            var bat = _gameCharacterMenuConfig.CurrentBat;
            // Uses the silent UpdateBat so opening the popup plays no lock sound and leaves the
            // play button's enabled state unchanged.
            UpdateBat(bat.Index);
            // Starts both offscreen cameras and the endless back-and-forth spin of each preview
            // bat.
            _leftPlayer.Activate();
            _rightPlayer.Activate();
            var infoFormat = _popupConfig.InfoFormat.Text;
            // The info format receives the player name as its only argument.
            StatusBar.Show(TextFormat.Format(infoFormat, new object[] { _gameCharacterMenuConfig.PlayerName }));
            AudioEvents.Instance.MenuOpened().Play(0f);
        }

        protected override void DisposeViews()
        {
            Disposables.SafeDispose(_rootPanel);
            Disposables.SafeDispose(_leftPlayer);
            Disposables.SafeDispose(_rightPlayer);
            Disposables.SafeDispose(_playButton);
            // Releases the four sprite managers loaded in BuildViews. Players release their own
            // camera textures and padlock atlas in VsPlayer.Dispose.
            ResourceUtil.SafeRelease<SpriteManager>(_uiAtlas);
            ResourceUtil.SafeRelease<SpriteManager>(_starAtlas);
            ResourceUtil.SafeRelease<SpriteManager>(_arenaSprite);
            ResourceUtil.SafeRelease<SpriteManager>(_pictureSprite);
        }

        protected override void BuildViews()
        {
            // One depth step above the panel so the popup draws over the menu behind it.
            _rootPanel = new OneOffUIPanel("VsConfiguration", null, null, null, null, panelDepth + 1f);
            _backgroundClip = PanelBuilder.BuildStretchedPanel(_rootPanel, LayoutUnits.Convert(LayoutUnits.Convert(200f)), true, 24, 15,
                new Position((float)OffsetUnits.Convert(OffsetUnits.Convert(57f)), -ScreenLayout.HalfHeight), 2f, null, null, "Horizontal Red Black Panel");
            var title = _popupConfig.Title.Text;
            PanelBuilder.BuildTitle(_backgroundClip, title, 2f, Point.ToPosition(new Point(80f, 0f)), GameResources.TextStyles.Titles.Large, null, "FancyTitle");
            // Two managers over the same menu atlas but with different shaders: transparent for UI
            // pieces, alpha-blended for rating stars.
            _uiAtlas = new SpriteManagerBuilder(GameResources.Shaders.Transparent, TextureSources.Menu.Atlas, null).Load();
            _starAtlas = new SpriteManagerBuilder(GameResources.Shaders.AlphaBlended, TextureSources.Menu.Atlas, null).Load();
            _arenaSprite = new SpriteManagerBuilder(GameResources.Shaders.Unlit, TextureSources.Arena(_gameCharacterMenuConfig.ArenaIndex), null).Load();
            _pictureSprite = new SpriteManagerBuilder(GameResources.Shaders.AlphaBlended, GameResources.Textures.Profile.Picture, null).Load();
            // Order matters: every Setup step below uses the atlases loaded above. SetupStarArea
            // must run before SetupPlayersArea and the best-of area because later refreshes touch
            // its labels and ratings.
            SetupPlayArea();
            SetupArenaSlider();
            SetupArenaArea();
            SetupStarArea();
            SetupPlayersArea();
            SetupBatSlider();
            if (_gameCharacterMenuConfig.BestOfEnabled)
            {
                SetupBestOfArea();
            }
        }

        private void SetupPlayArea()
        {
            // Built at panelDepth + 3 and the picture panel at + 4, both above the root panel.
            _playButton = ButtonBuilder.Build("play", 180f, LayoutUnits.Convert(LayoutUnits.Convert(50f)), new Action(PlayCallback), _rootPanel, panelDepth + 3f);
            var profileLabel = _popupConfig.ProfileLabel.Text;
            _picturePanel = PanelBuilder.BuildPicturePanel(_rootPanel, profileLabel, new Action(Presenter.OpenProfile), 290f, LayoutUnits.Convert(LayoutUnits.Convert(50f)), panelDepth + 4f,
                Point.ToPosition(new Point(105f, 50f)), null, "Left Clear Panel");
            var picture = PanelBuilder.BuildSprite(_picturePanel, AtlasSprites.Picture, _pictureSprite.Material, Point.ToPosition(new Point(200f, 30f)), null, "Picture", 2f, null, 1f);
            // The picture sprite and the panel's own action both open the profile.
            DisplayActions.OnClick(picture, new Action(Presenter.OpenProfile));
        }

        /// <summary>
        /// Called from a best-of button click with that button's index (0, 1 or 2). The index is
        /// mapped to a best-of value for the presenter.
        /// </summary>
        private void OnBestOfSelected(byte index)
        {
            var bestOf = _gameCharacterMenuConfig.BestOfFromIndex(index);
            Presenter.SetBestOf(bestOf);
            // Each button compares the index with its own, so exactly one shows its selected
            // sprite. For example, index 1 highlights the middle button.
            Enumerables.ForEach(_bestOfButtons, button => button.Select(index));
            AudioEvents.Instance.BestOfChanged().Play(0f);
        }

        private void SetupArenaArea()
        {
            // The outline sits one depth step above the arena content. Both share the same z
            // offset of 5.
            PanelBuilder.BuildSprite(_backgroundClip, AtlasSprites.ArenaOutline, _uiAtlas.Material, Point.ToPosition(new Point(452f, -34f)), null, "Arena Outline", 3f, new Vector3(0f, 0f, 5f), 1f);
            PanelBuilder.BuildSprite(_backgroundClip, _arenaSprite.Material, Point.ToPosition(new Point(468f, -19f)), null, new Vector3(0f, 0f, 5f), 2f, "Arena Content", default(PivotMode));
        }

        private void SetupArenaSlider()
        {
            // Range bounds come from the config: -1 and the arena count.
            _arenaSlider = new TextSlider("ArenaSlider", _backgroundClip, Point.ToPosition(_gameCharacterMenuConfig.ArenaSliderPosition), _uiAtlas, 3f,
                (float)SliderUnits.Convert(SliderUnits.Convert(330f)), -1f, _gameCharacterMenuConfig.ArenaCount,
                AtlasSprites.SliderTrack, AtlasSprites.SliderFill, AtlasSprites.SliderHandle, AtlasSprites.SliderTick, true, false);
            _arenaSliderValueLabel = Text.Create("ArenaSliderLabel", _popupConfig.ArenaName(_gameCharacterMenuConfig.ArenaIndex).Text,
                GameResources.TextStyles.Outlined(0.5f, Color.black), Color.white, _backgroundClip, Point.ToPosition(_gameCharacterMenuConfig.ArenaLabelPosition), 2f, null,
                TextAnchor.MiddleCenter, TextAlignment.Center, 10f, 1f, null, default(CCText.BoundingMode));
            // The handler is subscribed before the initial value is set, so if the setter raises
            // OnValueChanged the presenter receives the starting arena too.
            _arenaSlider.OnValueChanged += ArenaSliderValueChanged;
            _arenaSlider.SliderValue = _gameCharacterMenuConfig.ArenaSliderValue;
        }

        private void SetupPlayersArea()
        {
            // Each player gets its own render layer so its offscreen camera draws only that
            // player's bat. The int is the x position of the name label.
            _leftPlayer = new VsPlayer(this, RenderLayers.LeftBat, Point.ToPosition(new Point(12f, 227f)), 157, _gameCharacterMenuConfig.PlayerName);
            _rightPlayer = new VsPlayer(this, RenderLayers.RightBat, Point.ToPosition(new Point(559f, 227f)), 697, _gameCharacterMenuConfig.OpponentName);
        }

        private void SetupStarArea()
        {
            _batNameLabel = PanelBuilder.BuildText(_backgroundClip, _gameCharacterMenuConfig.CurrentBat.Name, Point.ToPosition(new Point(429f, 257f)),
                GameResources.TextStyles.Shadowed(0.5f, Color.black), 2, TextAnchor.UpperCenter, null, 9f, null, 1f, null, null, default(CCText.BoundingMode), "Text");
            _firstStatLabel = PanelBuilder.BuildText(_backgroundClip, _popupConfig.FirstStatLabel.Text, Point.ToPosition(new Point(360f, 316f)),
                GameResources.TextStyles.Sized(34), 2, TextAnchor.UpperCenter, null, 9f, null, 1f, null, null, default(CCText.BoundingMode), "Text");
            _secondStatLabel = PanelBuilder.BuildText(_backgroundClip, _popupConfig.SecondStatLabel.Text, Point.ToPosition(new Point(349f, 358f)),
                GameResources.TextStyles.Sized(34), 2, TextAnchor.UpperCenter, null, 9f, null, 1f, null, null, default(CCText.BoundingMode), "Text");
            // Stars are seeded with the current bat's stats; RefreshBatStats later re-applies
            // values and visibility.
            _firstStatRating = new RatingContainer(this, Point.ToPosition(new Point(413f, 319f)), _gameCharacterMenuConfig.CurrentBat.PrimaryStat);
            _secondStatRating = new RatingContainer(this, Point.ToPosition(new Point(413f, 361f)), _gameCharacterMenuConfig.CurrentBat.SecondaryStat);
        }

        private void SetupBatSlider()
        {
            // Fixed 0 to 8 range, unlike the arena slider whose range comes from config.
            // Subscribed before the initial value is set, as with the arena slider.
            _batSlider = new TextSlider("BatSlider", _backgroundClip, Point.ToPosition(new Point(284f, 418f)), _uiAtlas, 3f,
                (float)SliderUnits.Convert(SliderUnits.Convert(290f)), 0f, 8f,
                AtlasSprites.SliderTrack, AtlasSprites.SliderFill, AtlasSprites.SliderHandle, AtlasSprites.SliderTick, true, false);
            _batSlider.OnValueChanged += BatSliderValueChanged;
            _batSlider.SliderValue = _gameCharacterMenuConfig.BatSliderValue;
        }

        private void SetupBestOfArea()
        {
            // The container must exist before the BatButtons below, because each button's sprite
            // is parented to it.
            _bestOfContainer = new OneOffUIPanel("Best Of Container", null, Point.ToPosition(new Point(179f, 143f)), _backgroundClip, null, 2f);
            var bestOfLabel = _popupConfig.BestOfLabel.Text;
            PanelBuilder.BuildText(_bestOfContainer, bestOfLabel, Point.ToPosition(new Point(-62f, 16f)),
                GameResources.TextStyles.Sized(34), 2, TextAnchor.UpperCenter, null, 9f, null, 1f, null, null, default(CCText.BoundingMode), "Text");

            // Indexes 0, 1 and 2 sit at x 0, 78 and 157 inside the container. The index is what
            // OnBestOfSelected receives and Select compares against.
            _bestOfButtons = new BatButton[]
            {
                new BatButton(this, 0, 0f, AtlasSprites.BestOfOneSelected, AtlasSprites.BestOfOne),
                new BatButton(this, 1, 78f, AtlasSprites.BestOfThreeSelected, AtlasSprites.BestOfThree),
                new BatButton(this, 2, 157f, AtlasSprites.BestOfFiveSelected, AtlasSprites.BestOfFive),
            };

            // The presenter gets the stored best-of choice at build time, even before any click.
            var bestOf = _gameCharacterMenuConfig.BestOfFromIndex(_gameCharacterMenuConfig.SelectedBestOfIndex);
            Presenter.SetBestOf(bestOf);
            Enumerables.ForEach(_bestOfButtons, SelectCurrentBestOf);
        }

        /// <summary>
        /// Silent refresh used by AnimateIn: no lock sounds, no play-button change.
        /// </summary>
        private void UpdateBat(int batIndex)
        {
            var leftState = _gameCharacterMenuConfig.LeftLockState(batIndex);
            var rightState = _gameCharacterMenuConfig.RightLockState(batIndex);
            _leftPlayer.SetLockState(leftState);
            _rightPlayer.SetLockState(rightState);
            RefreshBatStats();
        }

        private void ArenaSliderValueChanged(float value)
        {
            // The slider value is rounded to a whole number first, because the config maps integer
            // slider positions to arenas. The mapped arena may be null.
            var index = (int) MathUtil.Round(value, 0);
            byte? arena = _gameCharacterMenuConfig.ArenaFromSlider(index);
            Presenter.SetArena(arena);
        }

        private void BatSliderValueChanged(float value)
        {
            // Same rounding as the arena slider; the result is mapped to a bat id for the
            // presenter.
            var index = (int) MathUtil.Round(value, 0);
            byte bat = _gameCharacterMenuConfig.BatFromSlider(index);
            Presenter.SetBat(bat);
        }

        private void PlayCallback()
        {
            AudioEvents.Instance.PlayPressed().Play(0f);
            Presenter.Play();
        }

        /// <summary>
        /// Redraws the bat name and both ratings from CurrentBat. When StatsVisible is false, the
        /// labels and every star are hidden.
        /// </summary>
        private void RefreshBatStats()
        {
            var bat = _gameCharacterMenuConfig.CurrentBat;
            _batNameLabel.Content = bat.Name;
            PanelActions.SetVisible(_batNameLabel, _gameCharacterMenuConfig.StatsVisible, false);
            PanelActions.SetVisible(_firstStatLabel, _gameCharacterMenuConfig.StatsVisible, false);
            PanelActions.SetVisible(_secondStatLabel, _gameCharacterMenuConfig.StatsVisible, false);
            _firstStatRating.Configure(bat.PrimaryStat);
            _secondStatRating.Configure(bat.SecondaryStat);
        }

        private void SelectCurrentBestOf(BatButton button)
        {
            button.Select(_gameCharacterMenuConfig.SelectedBestOfIndex);
        }

        /// <summary>
        /// Row of four star sprites showing a value in whole and half steps; star i shows the value
        /// minus i.
        /// </summary>
        private sealed class RatingContainer
        {
            private readonly SpriteView[] _stars;
            private readonly VsBatPopup _vsMenu;

            public RatingContainer(VsBatPopup vsMenu, Position position, float initValue = 0.0f)
            {
                _vsMenu = vsMenu;
                var data = new OneOffUIPanel("Rating Container", null, position, vsMenu._backgroundClip, null, 2f);
                _stars = new SpriteView[4];
                for (int i = 0; i < 4; i++)
                {
                    // initValue drops by one per star, so each star sees the remainder after the
                    // stars before it.
                    _stars[i] = PanelBuilder.BuildSprite(data, StarSprite(initValue), vsMenu._starAtlas.Material, Point.ToPosition(new Point(i * 37, 0f)), null, "star " + i, 2f, null, 1f);
                    initValue--;
                }
            }

            /// <summary>
            /// At or below 0 gives empty, above 0 up to 0.9 gives half, above 0.9 gives full. For
            /// 2.5 the stars see 2.5, 1.5, 0.5 and -0.5: full, full, half, empty. For 1.95 they see
            /// 1.95, 0.95, -0.05 and -1.05: full, full, empty, empty.
            /// </summary>
            private static AtlasSprite StarSprite(float v)
            {
                if (v <= 0f)
                {
                    return AtlasSprites.StarEmpty;
                }
                return v <= 0.9f ? AtlasSprites.StarHalf : AtlasSprites.StarFull;
            }

            /// <summary>
            /// Same per-star stepping as the constructor, applied to existing sprites. It also
            /// re-applies the popup's stat visibility to each star.
            /// </summary>
            public void Configure(float value)
            {
                foreach (var v in _stars)
                {
                    v.Frame = StarSprite(value);
                    PanelActions.SetVisible(v, _vsMenu._gameCharacterMenuConfig.StatsVisible, false);
                    value--;
                }
            }
        }

        /// <summary>
        /// One best-of toggle. It swaps between its selected and unselected sprite, and a click
        /// reports its index to the popup.
        /// </summary>
        private sealed class BatButton
        {
            private readonly SpriteView _background;
            private readonly int _btType;
            private readonly AtlasSprite _offSelSprite;
            private readonly AtlasSprite _onSelSprite;

            public BatButton(VsBatPopup popup, byte type, float buttonX, AtlasSprite btSelSprite, AtlasSprite btSprite)
            {
                _btType = type;
                _onSelSprite = btSelSprite;
                _offSelSprite = btSprite;
                _background = SpriteView.Create(popup._uiAtlas.Material, btSprite, null, "Button", Point.ToPosition(new Point(buttonX, 0f)), null, 2f, popup._bestOfContainer, 1f, default(PivotMode), 1f);
                // The lambda captures this button's own index, so each click reports its own
                // index.
                DisplayActions.OnClick(_background, () => popup.OnBestOfSelected(type));
            }

            /// <summary>
            /// Any index other than this button's own, including out-of-range values, shows the
            /// unselected sprite.
            /// </summary>
            public void Select(int selectedType)
            {
                _background.Frame = selectedType == _btType ? _onSelSprite : _offSelSprite;
            }
        }

        /// <summary>
        /// One player's bat preview: a 3D bat on its own render layer, filmed by an offscreen
        /// camera whose texture is shown as a sprite, with a padlock overlay and a name label.
        /// </summary>
        private sealed class VsPlayer : IDisposable
        {
            private readonly BatModel _bat;
            private readonly SpriteManager _batSprite;
            private readonly OffscreenCamera _camera;
            private readonly DisplayNode _handle;
            private readonly RenderLayer _layer;
            private readonly DisplayNode _rubber;
            private readonly VsBatPopup _popup;
            private DisplayNode _closedPadlock;
            private DisplayNode _padlock;
            private SpriteManager _padlockAtlas;

            public VsPlayer(VsBatPopup popup, RenderLayer layer, Position position, int nameX, string playerName)
            {
                _popup = popup;
                _layer = layer;
                // Rotated 180 degrees on y and z and scaled to 0.85 to fit the 288x271 camera
                // view.
                var bat = new BatModel(popup._gameCharacterMenuConfig.CurrentBat.Index, 0, new Vector3(0f, 0f, 2f), "Bat", null, layer);
                bat.Rotation = Rotations.FromEuler(new Vector3(0f, 180f, 180f));
                bat.Scale = new Vector3(.85f, .85f, .85f);
                _bat = bat;
                // Handle and Rubber are kept so ShowLocked and ShowUnlocked can swap their
                // shaders.
                _handle = PanelTree.Find(_bat.Root, "Handle");
                _rubber = PanelTree.Find(_bat.Root, "Rubber");

                _camera = new OffscreenCamera(Extent.ToSize(new Extent(288f, 271f)), 10, 1f, 3, 46, layer, null, null, null, "RenderCamera");
                _camera.Create();
                // Called after the bat exists because the padlock is instantiated under the bat.
                // It must also run before any lock state is shown, since those read
                // _closedPadlock.
                CreatePadlock();
                // Built after _camera.Create() because it wraps the camera's render texture.
                _batSprite = new SpriteManagerBuilder(PanelShaders.Opaque, new StaticTextureLoader(_camera.Texture, true, null), null).Load();

                PanelBuilder.BuildSprite(popup._backgroundClip, _batSprite.Material, position, null, null, 1f, "Bat Skin", default(PivotMode));

                PanelBuilder.BuildText(popup._backgroundClip, playerName, Point.ToPosition(new Point(nameX, 246f)),
                    GameResources.TextStyles.Embossed(0.5f, Color.black), 2, TextAnchor.MiddleCenter, TextAlignment.Center, 9f, null, 1f, null, null, default(CCText.BoundingMode), "Player Name");
            }

            /// <summary>
            /// Releases the camera texture before disposing the camera; the sprite manager built on
            /// that texture is released after.
            /// </summary>
            public void Dispose()
            {
                _bat.Dispose();
                _camera.Release();
                _camera.Dispose();
                _batSprite.Release();
                ResourceUtil.SafeRelease<SpriteManager>(_padlockAtlas);
            }

            /// <summary>
            /// The first tween goes to 0, then the bat rocks between 0 and 180 for as long as the
            /// player exists.
            /// </summary>
            public void Activate()
            {
                _camera.Enable();
                Spin(0f);
            }

            public void ShowLockState(GameCharacterMenuConfig.BatLockState state)
            {
                // The bat model always shows CurrentBat from the config, not the index the popup
                // was given.
                _bat.ShowBat(_popup._gameCharacterMenuConfig.CurrentBat.Index);

                switch (state)
                {
                    case GameCharacterMenuConfig.BatLockState.Locked:
                        ShowLocked();
                        AudioEvents.Instance.BatLocked().Play(0f);
                        return;
                    case GameCharacterMenuConfig.BatLockState.Unlocked:
                        ShowUnlocked();
                        AudioEvents.Instance.BatUnlocked().Play(0f);
                        return;
                }
            }

            /// <summary>
            /// Same as ShowLockState but plays no sound. Any state other than Locked or Unlocked
            /// changes only the shown bat model.
            /// </summary>
            public void SetLockState(GameCharacterMenuConfig.BatLockState state)
            {
                _bat.ShowBat(_popup._gameCharacterMenuConfig.CurrentBat.Index);

                switch (state)
                {
                    case GameCharacterMenuConfig.BatLockState.Locked:
                        ShowLocked();
                        return;
                    case GameCharacterMenuConfig.BatLockState.Unlocked:
                        ShowUnlocked();
                        return;
                }
            }

            private void ShowLocked()
            {
                // These write sharedMaterial, so the shader change reaches every renderer using
                // that material. ShowUnlocked undoes it by setting the unlit shader.
                _handle.GameObject.renderer.sharedMaterial.shader = GameResources.Shaders.Desaturated;
                _rubber.GameObject.renderer.sharedMaterial.shader = GameResources.Shaders.Desaturated;
                _closedPadlock.FadeIn(0f);
            }

            private void CreatePadlock()
            {
                // Parented to the bat on the player's layer, so it moves with the bat and only
                // this player's camera sees it.
                _padlock = GameResources.Prefabs.Padlock.Instantiate(null, null, null, _layer, "Padlock", _bat, null, true);
                _padlockAtlas = new SpriteManagerBuilder(GameResources.Shaders.Cutout, GameResources.Textures.Padlock.Atlas, null).Load();
                _closedPadlock = PanelTree.Find(_padlock, "closedPadlock");

                PanelTree.ApplyMaterial(PanelTree.Find(_closedPadlock, "closedPadlock_lock"), _padlockAtlas);
                // The shadow and the open padlock start hidden. From then on ShowLocked and
                // ShowUnlocked fade only the closed padlock.
                PanelTree.Find(_closedPadlock, "closedPadlock_shadow").FadeOut(0f);
                PanelTree.Find(_padlock, "openPadlock").FadeOut(0f);
            }

            private void ShowUnlocked()
            {
                _handle.GameObject.renderer.sharedMaterial.shader = GameResources.Shaders.Unlit;
                _rubber.GameObject.renderer.sharedMaterial.shader = GameResources.Shaders.Unlit;
                _closedPadlock.FadeOut(0f);
            }

            /// <summary>
            /// Endless tween chain: after each 2 s linear rotation, the completion callback starts
            /// the next one. An angle of 0 leads to 180; any other angle leads back to 0.
            /// </summary>
            private void Spin(float angle = 0f)
            {
                var nextAngle = Math.Abs(angle) <= 0f ? 180 : 0;
                PanelActions.RotateTo(_bat, null, iTween.EaseType.linear, null, iTween.LoopType.none, 2f, null, null, angle, null, () => Spin(nextAngle));
            }
        }
    }
}
