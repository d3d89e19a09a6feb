/*
 * Builds and runs the host's versus setup overlay. It has an arena slider with a preview picture,
 * a bat slider with speed and control star ratings, two rotating 3D bat previews with padlocks,
 * optional best-of buttons, and play and minis panels. OnPrepare creates every widget and retains
 * the materials they draw with. OnDisplay slides the panel in and syncs both bats silently. Slider
 * and button handlers map raw values through the vm and forward them to the presenter. The
 * presenter holds this view through its presentable interface and calls UpdateArena, UpdateBat,
 * WaitingForPlayer2 and AnimateOut. Those methods re-read the vm each time, and OnDispose releases
 * everything OnPrepare retained.
 */
using Dalvitro.Unity;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Scenes;
using Dalvitro.Unity.TTT.Scenes.Match.Views.Pause;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using System;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.TTT.Audio;
using UnityEngine;
using Lanrimex.Unity.Core;
using Sprite = Dalvitro.Unity.Ui.Orthographic.Sprite;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.VersusConfig
{
    public class VersusConfigHostView : View<VersusConfigHostPresenter>, IVersusConfigHost, IVersusConfigHostPresentable
    {
        private readonly IVersusConfigTranslations translation;
        private readonly VersusConfigHostVM vm;
        private readonly IArenaTranslations arenaTranslations;

        /// <summary>
        /// Retained material whose main texture is swapped in UpdateArena; the Arena Content
        /// graphic draws with it, so the swap changes that picture without rebuilding it.
        /// </summary>
        private Dalvitro.Unity.Widgets.IMaterialis arenaMaterial;
        private Slider arenaSlider;
        private Label arenaSliderLabel;
        private Label batControl;
        private Label batName;
        private Slider batSlider;
        private Label batSpeed;
        private OverlayGroup bestOfContainer;
        /// <summary>
        /// Stays null when vm.DisplayBestOf is false, because CreateBestOf is then skipped; it is
        /// only read from button clicks, which cannot happen without buttons.
        /// </summary>
        private BestOfButton[] buttons;
        private BatRating controlBatRating;
        private Dalvitro.Unity.Widgets.IMaterialis graphicMaterial;
        /// <summary>
        /// Root overlay group, drawn one step above this view's ZOrder; the clear panels are
        /// parented to it and it is disposed first in OnDispose.
        /// </summary>
        private OverlayGroup instance;
        private ClearPanel minisPanel;
        private PlayerBat p1PlayerBat;
        private PlayerBat p2PlayerBat;
        private Panel panel;
        private IPlayClearPanel playClearPanel;
        private Dalvitro.Unity.Widgets.IMaterialis ratingMaterial;
        private Dalvitro.Unity.Widgets.IMaterialis sliderMaterial;
        private BatRating speedBatRating;

        public VersusConfigHostView(VersusConfigHostVM vm, VersusConfigHostPresenter presenter, IVersusConfigTranslations translation, IArenaTranslations arenaTranslations) : base(presenter)
        {
            this.vm = vm;
            this.arenaTranslations = arenaTranslations;
            this.translation = translation;
            // The presenter gets this view before any widget exists, because widgets are built
            // later in OnPrepare. Calling UpdateArena, UpdateBat or AnimateOut before then would
            // dereference null fields.
            presenter.View = (IVersusConfigHostPresentable)this;
            DisableBackButtonSupport();
        }

        public IEventSelectGuestScreenData ScreenData
        {
            get
            {
                return presenter.ScreenData;
            }
        }

        public void AnimateOut(Action oc)
        {
            // Slides the panel 200 scaled units past the bottom of the screen over 0.4 s. The
            // caller's oc is handed to this tween, not to the minis or play panel animations.
            panel.MoveTo(default(float?), global::iTween.EaseType.easeInQuad, default(bool?), default(Vector2?), 0.4f, default(float?), new float?(YScreen.height + (SY)200f), default(string), global::iTween.LoopType.none, oc, default(Action));
            minisPanel.AnimateOut(0f, 0.4f);
            playClearPanel.AnimateOut(default(Action));
            // Hides the ticker that OnDisplay filled with the host text.
            TickerUnity.Hide();
            Sfx.Effects.OptionsOverlayClose().Play(0f);
        }

        public void UpdateArena()
        {
            // Label and picture both come from the vm's current ArenaId, so the presenter must
            // have updated the vm before calling this.
            arenaSliderLabel.Text = arenaTranslations.GetName(vm.ArenaId).Text;
            arenaMaterial.SetMainTexture(textures.Arena(vm.ArenaId));
            Sfx.Effects.SliderTick().Play();
        }

        /// <summary>
        /// Applies the lock state for the given bat index to both previews, refreshes the
        /// description, and gates the play button on that bat.
        /// </summary>
        public void UpdateBat(int index)
        {
            var p1Ps = vm.P1PadLockState(index);
            var p2Ps = vm.P2PadLockState(index);
            // Only player 1's preview plays the lock sound; player 2 updates silently, so one
            // change produces one sound.
            p1PlayerBat.Update(p1Ps);
            p2PlayerBat.UpdateWithNoSound(p2Ps);
            UpdateDescription();

            // Play is enabled only while vm.CanPlayWith(index) holds; otherwise the panel's play
            // action is disabled.
            if (vm.CanPlayWith(index))
            {
                playClearPanel.EnablePlay();
            }
            else
            {
                playClearPanel.DisablePlay();
            }
        }

        /// <summary>
        /// Hides the play and minis panels but leaves the main panel and bats on screen, unlike
        /// AnimateOut.
        /// </summary>
        public void WaitingForPlayer2()
        {
            playClearPanel.AnimateOut(default(Action));
            minisPanel.AnimateOut(0f, 0.4f);
        }

        protected override void OnDisplay(Action oc)
        {
            // The panel starts at minus the screen height, set in OnPrepare, and eases out to a Y
            // of 70 scaled units over 0.4 s.
            panel.MoveTo(default(float?), global::iTween.EaseType.easeOutQuad, default(bool?), default(Vector2?), 0.4f, default(float?), new float?((PY)70f), default(string), global::iTween.LoopType.none, oc, default(Action));
            playClearPanel.AnimateIn(default(Action));
            minisPanel.AnimateIn(0.4f, 0.4f, true);
            var batData = vm.Bat;
            // Uses the silent variant for both bats, so opening the overlay plays only the
            // overlay-open sound, not a lock sound.
            FirstTimeUpdateBat(batData.Index);
            // Filming and the endless rotation start only here, not when the bats are created.
            p1PlayerBat.StartFilming();
            p2PlayerBat.StartFilming();
            // The ticker shows the host text with the first player's name filled in.
            TickerUnity.Display(translation.TickerHost.Text.Fill(vm.P1Name));
            Sfx.Effects.OptionsOverlayOpen().Play(0f);
        }

        protected override void OnDispose()
        {
            // Each material release below balances a Retain in OnPrepare; the padlock and bat-skin
            // materials are released inside PlayerBat.Dispose.
            instance.DisposeIfNotNull();
            p1PlayerBat.DisposeIfNotNull();
            p2PlayerBat.DisposeIfNotNull();
            playClearPanel.DisposeIfNotNull();
            sliderMaterial.ReleaseIfNotNull();
            ratingMaterial.ReleaseIfNotNull();
            arenaMaterial.ReleaseIfNotNull();
            graphicMaterial.ReleaseIfNotNull();
        }

        protected override void OnPrepare()
        {
            // Layer and order are set just above the view so the overlay draws over the underlying
            // screen.
            instance = new OverlayGroup("VsConfiguration", default(Size?), default(Point?), null, default(Layer), ZOrder + 1);
            panel = ScreenComponents.AddHorizontalRedBlackPanel(instance, 0.4f, true, 24, 15, new Point((PX)57f, -YScreen.height), 2f, null, null, "Horizontal Red Black Panel");
            Label.Create(translation.Title.Text, translation.Title.Text, Styles.TitleSilver, default(IFont), (SX)111f, panel, new SPoint(17, -54), default(float?), 1f + Label.AddZIndexDebugValue(), default(float?), default(Color?), default(Color?), (SX)432f, default(Texture2D), TextAnchor2.TopLeft, default(TextAlignment2?), TextOverflowX.Wrapped, 10.931818f, default(float?), default(float?), (SX)4.44f, default(Color?), default(float?), default(float?), default(float?));
            // All four materials must exist before the Create calls below, because the sliders,
            // star ratings, best-of buttons and minis picture read them.
            sliderMaterial = new Materialis(Shaders.AlphaSelfIllum, textures.Atlases.VsConfigurationAtlas, default(string)).Retain();
            ratingMaterial = new Materialis(Shaders.AlphaSelfIllumAlphaCombine, textures.Atlases.VsConfigurationAtlas, default(string)).Retain();
            // The arena material starts on the current arena's texture; UpdateArena later swaps
            // only the texture.
            arenaMaterial = new Materialis(Shaders.SelfIllum, textures.Arena(vm.ArenaId), default(string)).Retain();
            graphicMaterial = new Materialis(Shaders.AlphaSelfIllumAlphaCombine, Textures.Atlases.VsConfigurationAtlas, default(string)).Retain();
            // Order matters: ratings and best-of buttons read panel and materials, CreateBestOf
            // sets bestOfContainer before its buttons parent to it, and the bats must exist before
            // OnDisplay updates them.
            AddClearPanels();
            CreateArenaSlider();
            CreateArenaGraphic();
            CreateBatSelectionContent();
            CreateBats();
            CreateBatSlider();

            if (vm.DisplayBestOf)
            {
                CreateBestOf();
            }
        }

        private void AddClearPanels()
        {
            // Play goes through OnPlay so a sound plays before the presenter acts.
            playClearPanel = new PlayClearPanel(TempTranslationsProvider.Get("CommonTranslations.Play"), (SY)50f, new Action(OnPlay), instance, 4f);
            minisPanel = ClearPanel.CreateLeft(new Action(presenter.OnMinis), translation.MinisPanel.Text, default(float?), 100f, default(float?), (SY)50f, instance, 4f);
            // The mini picture triggers presenter.OnMinis as well, so clicking the picture or its
            // panel does the same thing.
            var p = ScreenComponents.AddGraphic(minisPanel, graphicMaterial.Material, TTT.Atlases.VsConfigurationAtlas.Mini, default(Point), default(Size?), default(Vector3), 2f, 1f, "Picture").MakeClickable(new Action(presenter.OnMinis));
            // Right-aligns the picture with a 20-unit margin. For example, a 300-wide panel and
            // 80-wide picture place it at x = 300 - 80 - 20 = 200 (scaled), at y 30.
            p.LocalPosition = new Point(minisPanel.Size.Width - p.Size.Width - (SX)20f, (SY)30f);
        }

        /// <summary>
        /// Maps the clicked button index to a best-of value through the vm and notifies the
        /// presenter. Every button then redraws, so only the one whose index matches shows its
        /// selected sprite.
        /// </summary>
        private void BestOfClicked(byte index)
        {
            var newValue = vm.GetBestOfFromIndex(index);
            presenter.BestOfChanged(newValue);
            buttons.ForEach(b => b.SelectFromIndex(index));
            Sfx.Effects.BestOfClick().Play();
        }

        private void CreateArenaGraphic()
        {
            // The outline uses the atlas slider material at depth 5 and surrounds the arena
            // preview, which is drawn with the per-arena material.
            ScreenComponents.AddGraphic(panel, sliderMaterial.Material, TTT.Atlases.VsConfigurationAtlas.ArenaOutline, new SPoint(452, -34), default(Size?), new Vector3(0, 0, 5), 3f, 1f, "Arena Outline");
            ScreenComponents.AddGraphic(panel, arenaMaterial.Material, default(Sprite?), new SPoint(468, -19), default(Size?), new Vector3(0, 0, 5), 2f, 1f, "Arena Content");
        }

        private void CreateArenaSlider()
        {
            var sliderPosX = (float)(SX)330f;
            arenaSlider = new Slider("ArenaSlider", panel, vm.SliderArenaSlider, sliderMaterial, 3f, sliderPosX, 1 - 2, vm.MaxArenaId, TTT.Atlases.VsConfigurationAtlas.SliderLeftCap, TTT.Atlases.VsConfigurationAtlas.SliderRightCap, TTT.Atlases.VsConfigurationAtlas.SliderMiddle, TTT.Atlases.VsConfigurationAtlas.BigDot, true, false);
            arenaSliderLabel = Label.Create("ArenaSliderLabel", arenaTranslations.GetName(vm.ArenaId).Text, default(Style), Fonts.CooperBlackBt, (SX)38f, panel, vm.SliderLabel, default(float?), 2f + Label.AddZIndexDebugValue(), default(float?), Color.white, default(Color?), (SX)390f, default(Texture2D), TextAnchor2.MiddleRight, TextAlignment2.Center, TextOverflowX.Wrapped, default(float?), default(float?), default(float?), (SX)3.8f, default(Color?), default(float?), default(float?), default(float?));
            // The handler is attached before the initial value is set, so any change notification
            // raised by that assignment also reaches the presenter.
            arenaSlider.Changed += new Action<float>(OnArenaSliderChanged);
            arenaSlider.Value = vm.ArenaSliderValue;
        }

        /// <summary>
        /// Each bat gets its own Unity layer, shared with its filming camera, so each camera
        /// captures one bat; the text X positions place each name under its preview.
        /// </summary>
        private void CreateBats()
        {
            p1PlayerBat = new PlayerBat(this, UnityLayers.Custom1, new SPoint(12, 227), 157, vm.P1Name);
            p2PlayerBat = new PlayerBat(this, UnityLayers.Custom2, new SPoint(559, 227), 697, vm.P2Name);
        }

        private void CreateBatSelectionContent()
        {
            // Initial text comes from the vm's current bat; UpdateDescription overwrites it
            // whenever the bat changes.
            batName = Label.Create(vm.Bat.Name, vm.Bat.Name, default(Style), Fonts.CooperBlackBt, (SX)44f, panel, new SPoint(429, 276), default(float?), 2f + Label.AddZIndexDebugValue(), default(float?), default(Color?), default(Color?), (SX)390f, default(Texture2D), TextAnchor2.MiddleRight, TextAlignment2.Center, TextOverflowX.Wrapped, default(float?), default(float?), default(float?), (SX)4.4f, default(Color?), default(float?), default(float?), default(float?));
            batSpeed = Label.Create(translation.BatSelectorSpeed.Text, translation.BatSelectorSpeed.Text, default(Style), Fonts.BradleyHandBold, (SX)34f, panel, new SPoint(398, 338), default(float?), 2f + Label.AddZIndexDebugValue(), default(float?), default(Color?), default(Color?), (SX)180f, default(Texture2D), TextAnchor2.BottomRight, TextAlignment2.Left, TextOverflowX.Wrapped, default(float?), default(float?), default(float?), (SX)1.5f, default(Color?), default(float?), default(float?), default(float?));
            batControl = Label.Create(translation.BatSelectorControl.Text, translation.BatSelectorControl.Text, default(Style), Fonts.BradleyHandBold, (SX)34f, panel, new SPoint(399, 380), default(float?), 2f + Label.AddZIndexDebugValue(), default(float?), default(Color?), default(Color?), (SX)180f, default(Texture2D), TextAnchor2.BottomRight, TextAlignment2.Left, TextOverflowX.Wrapped, default(float?), default(float?), default(float?), (SX)1.5f, default(Color?), default(float?), default(float?), default(float?));

            // The two rating rows sit 42 units apart, under the speed and control labels.
            speedBatRating = new BatRating(this, new SPoint(413, 319), vm.Bat.SpeedRating);
            controlBatRating = new BatRating(this, new SPoint(413, 361), vm.Bat.ControlRating);
        }

        private void CreateBatSlider()
        {
            // The bat slider spans 0 to 8; OnBatSliderChanged maps its rounded position to a bat
            // id through the vm.
            batSlider = new Slider("BatSlider", panel, new SPoint(284, 418), sliderMaterial, 3f, (SX)290f, 0, 8, TTT.Atlases.VsConfigurationAtlas.SliderLeftCap, TTT.Atlases.VsConfigurationAtlas.SliderRightCap, TTT.Atlases.VsConfigurationAtlas.SliderMiddle, TTT.Atlases.VsConfigurationAtlas.BigDot, true, false);
            // As with the arena slider, the handler is attached before the initial value is set.
            batSlider.Changed += new Action<float>(OnBatSliderChanged);
            batSlider.Value = vm.BatSliderValue;
        }

        private void CreateBestOf()
        {
            bestOfContainer = new OverlayGroup("Best Of Container", default(Size?), new SPoint(179, 143), panel, default(Layer), 2);
            Label.Create(translation.BestOf.Text, translation.BestOf.Text, default(Style), Fonts.BradleyHandBold, (SX)34f, bestOfContainer, new SPoint(-11, 38), default(float?), 2f + Label.AddZIndexDebugValue(), default(float?), default(Color?), default(Color?), (SX)150f, default(Texture2D), TextAnchor2.BottomRight, TextAlignment2.Left, TextOverflowX.Wrapped, default(float?), default(float?), default(float?), default(float?), default(Color?), default(float?), default(float?), default(float?));

            // Buttons have indexes 0, 1 and 2 and sit at x 0, 78 and 157 inside the container.
            buttons = new[] {
                new BestOfButton(this, 0, 0, TTT.Atlases.VsConfigurationAtlas.Button1Selected, TTT.Atlases.VsConfigurationAtlas.Button1Unselected),
                new BestOfButton(this, 1, 78, TTT.Atlases.VsConfigurationAtlas.Button3Selected, TTT.Atlases.VsConfigurationAtlas.Button3Unselected),
                new BestOfButton(this, 2, 157, TTT.Atlases.VsConfigurationAtlas.Button5Selected, TTT.Atlases.VsConfigurationAtlas.Button5Unselected)
            };

            // The initial choice is pushed to the presenter as well as drawn, so the presenter
            // holds a best-of value even if the host never clicks.
            var bo = vm.GetBestOfFromIndex(vm.InitialBestOfIndex);
            presenter.BestOfChanged(bo);
            buttons.ForEach(b => b.SelectFromIndex(vm.InitialBestOfIndex));
        }

        /// <summary>
        /// Same as UpdateBat, except neither bat plays a sound and the play button is left
        /// untouched; used once from OnDisplay.
        /// </summary>
        private void FirstTimeUpdateBat(int index)
        {
            var ps1 = vm.P1PadLockState(index);
            var ps2 = vm.P2PadLockState(index);
            p1PlayerBat.UpdateWithNoSound(ps1);
            p2PlayerBat.UpdateWithNoSound(ps2);
            UpdateDescription();
        }

        private void OnArenaSliderChanged(float value)
        {
            // The slider reports a float; it is rounded to a whole position first (2.6 becomes 3)
            // and then mapped to an arena id by the vm. The view only updates after the presenter
            // calls back UpdateArena.
            var id = (int)value.Round(0);
            var arenaId = vm.GetArenaIdFromSliderValue(id);
            presenter.ArenaChanged(arenaId);
        }

        private void OnBatSliderChanged(float value)
        {
            // Same rounding as the arena slider; the presenter decides what follows, including any
            // call back into UpdateBat.
            var id = (int)value.Round(0);
            var batId = vm.GetBatIdFromSliderValue(id);
            presenter.BatChanged(batId);
        }

        private void OnPlay()
        {
            Sfx.Effects.PlayEvent().Play();
            presenter.OnPlay();
        }

        /// <summary>
        /// Name, labels and stars all take vm.AlphaLockedValue, so they fade together when the vm
        /// reports a locked bat.
        /// </summary>
        private void UpdateDescription()
        {
            var bat = vm.Bat;
            batName.Text = bat.Name;
            batName.SetAlpha(vm.AlphaLockedValue);
            batSpeed.SetAlpha(vm.AlphaLockedValue);
            batControl.SetAlpha(vm.AlphaLockedValue);
            speedBatRating.SelectFromRating(bat.SpeedRating);
            controlBatRating.SelectFromRating(bat.ControlRating);
        }

        /// <summary>
        /// Row of four star graphics for one rating value, parented in its own container on the
        /// panel.
        /// </summary>
        private class BatRating
        {
            private const int totalStars = 4;
            private readonly Graphic[] ratingGraphics;
            private readonly VersusConfigHostView v;

            /// <summary>
            /// Ratings at or below 0 give an empty star, above 0 up to 0.9 a half star, and above
            /// 0.9 a full star.
            /// </summary>
            private static Sprite GetSprite(float rating)
            {
                if (rating <= 0f)
                {
                    return TTT.Atlases.VsConfigurationAtlas.EmptyStar;
                }
                if (rating <= .9f)
                {
                    return TTT.Atlases.VsConfigurationAtlas.HalfStar;
                }
                return TTT.Atlases.VsConfigurationAtlas.FullStar;
            }

            public BatRating(VersusConfigHostView v, Point pos, float rating = 0f)
            {
                this.v = v;

                var c = new OverlayGroup("Rating Container", default(Size?), pos, v.panel, default(Layer), 2);
                // Array length matches totalStars.
                ratingGraphics = new Graphic[4];
                for (var i = 0; i < totalStars; i++)
                {
                    ratingGraphics[i] = ScreenComponents.AddGraphic(c, v.ratingMaterial.Material, GetSprite(rating), new SPoint((i * 37), 0), default(Size?), default(Vector3), 2f, 1f, "star " + i);
                    // Each star sees the rating minus the stars before it. For 2.5 the stars see
                    // 2.5, 1.5, 0.5 and -0.5, giving full, full, half, empty. For 1.95 they see
                    // 1.95, 0.95, -0.05 and -1.05, giving full, full, empty, empty.
                    rating--;
                }
            }

            /// <summary>
            /// Uses the same per-star subtraction as the constructor, and also applies the vm's
            /// locked alpha, which the constructor does not.
            /// </summary>
            public void SelectFromRating(float rating)
            {
                foreach (var c in ratingGraphics)
                {
                    c.Sprite = GetSprite(rating);
                    c.SetAlpha(v.vm.AlphaLockedValue);
                    rating--;
                }
            }
        }

        private class BestOfButton
        {
            private readonly Graphic graphic;
            private readonly int index;
            private readonly Sprite offSprite, onSprite;

            /// <summary>
            /// The lambda captures this button's index, so each click reports its own position to
            /// BestOfClicked.
            /// </summary>
            public BestOfButton(VersusConfigHostView v, byte index, float x, Sprite onSprite, Sprite offSprite)
            {
                this.index = index;
                this.onSprite = onSprite;
                this.offSprite = offSprite;
                graphic = Graphic.Create(v.sliderMaterial.Material, offSprite, default(Layer), "Button", new SPoint(x, 0), default(bool?), 2, v.bestOfContainer, 1, default(GuiPivotPoints), 1);
                graphic.MakeClickable(new Action(() => v.BestOfClicked(index)));
            }

            /// <summary>
            /// Shows the selected sprite only when current equals this button's index; any other
            /// value shows the unselected sprite.
            /// </summary>
            public void SelectFromIndex(int current)
            {
                graphic.Sprite = current == index ? onSprite : offSprite;
            }
        }

        /// <summary>
        /// Renders a 3D bat on its own layer through a filming camera, and shows the camera output
        /// as a flat graphic on the panel. A padlock model is parented to the bat.
        /// </summary>
        private class PlayerBat : IDisposable
        {
            private readonly Dalvitro.Unity.TTT.Scenes.Match.Widgets.Bat bat;
            private readonly Dalvitro.Unity.Widgets.IMaterialis batMaterialis;
            private readonly PerspectiveFilmingRenderCamera filmingCamera;
            private readonly Dalvitro.Unity.Widgets.IInstance handle;
            private readonly Layer layer;
            private readonly Dalvitro.Unity.Widgets.IInstance rubber;
            private readonly VersusConfigHostView v;
            private Dalvitro.Unity.Widgets.IInstance closedPadlock;
            private Dalvitro.Unity.Widgets.IInstance padlockGeometry;
            private Dalvitro.Unity.Widgets.IMaterialis padLockMaterialis;

            public PlayerBat(VersusConfigHostView v, Layer layer, Point position, int textPosX, string playerName)
            {
                this.v = v;
                this.layer = layer;
                // Starts on the vm's current bat, turned 180 degrees on Y and Z and scaled to
                // 0.85.
                bat = new Dalvitro.Unity.TTT.Scenes.Match.Widgets.Bat(v.vm.Bat.Index, 0, new Vector3(0, 0, 2), "Bat", default(string), layer)
                {
                    LocalRotation = new Vector3(0, 180, 180).ToQuaternion(),
                    LocalScale = new Vector3(.85f, .85f, .85f)
                };

                // Handle and rubber are found once so the padlock methods can switch their
                // shaders.
                handle = bat.Inner.FindChild("Handle");
                rubber = bat.Inner.FindChild("Rubber");
                filmingCamera = new PerspectiveFilmingRenderCamera(new SSize(288f, 271f), 10, 1f, 3, 46, layer, default(Vector3?), default(Quaternion?), null, "RenderCamera");
                // Takes one frame immediately; continuous filming waits for StartFilming.
                filmingCamera.CaptureStillFrame();
                CreatePadlock();
                // The panel graphic draws the camera's output texture, so the on-screen bat is the
                // filmed 3D model.
                batMaterialis = new Materialis(shaders.AlphaSelfIllum, new Texturino(filmingCamera.Output, true), default(string)).Retain();
                ScreenComponents.AddGraphic(v.panel, batMaterialis.Material, default(Sprite?), position, default(Size?), default(Vector3), 1f, 1f, "Bat Skin");
                Label.Create("Player Name", playerName, default(Style), Fonts.CooperBlackBt, (SX)32f, v.panel, new SPoint(textPosX, 246), default(float?), 2f + Label.AddZIndexDebugValue(), default(float?), default(Color?), default(Color?), (SX)250f, default(Texture2D), TextAnchor2.MiddleRight, TextAlignment2.Center, TextOverflowX.Wrapped, default(float?), default(float?), default(float?), (SX)3.2f, default(Color?), default(float?), default(float?), default(float?));
            }

            public void Dispose()
            {
                bat.Dispose();
                // The camera is stopped before it is disposed.
                filmingCamera.Stop();
                filmingCamera.Dispose();
                batMaterialis.Release();
                padLockMaterialis.ReleaseIfNotNull();
            }

            public void StartFilming()
            {
                filmingCamera.Start();
                Rotate();
            }

            /// <summary>
            /// Switches the model to the vm's current bat, then shows or hides the padlock with a
            /// matching sound. Any other padlock state leaves the padlock and shaders as they were.
            /// </summary>
            public void Update(VersusConfigHostVM.PadlockState padlockState)
            {
                bat.ChangeTo(v.vm.Bat.Index);
                switch (padlockState)
                {
                    case VersusConfigHostVM.PadlockState.Locked:
                        AddClosedPadlock();
                        Sfx.Effects.LockedLow().Play();
                        break;
                    case VersusConfigHostVM.PadlockState.Unlocked:
                        RemovePadlock();
                        Sfx.Effects.LockedTock().Play();
                        break;
                }
            }

            /// <summary>
            /// Same as Update but without sound.
            /// </summary>
            public void UpdateWithNoSound(VersusConfigHostVM.PadlockState padlockState)
            {
                bat.ChangeTo(v.vm.Bat.Index);
                switch (padlockState)
                {
                    case VersusConfigHostVM.PadlockState.Locked:
                        AddClosedPadlock();
                        break;
                    case VersusConfigHostVM.PadlockState.Unlocked:
                        RemovePadlock();
                        break;
                }
            }

            private void AddClosedPadlock()
            {
                // This sets the shader on sharedMaterial, so every renderer sharing these
                // materials turns grey, not only this bat's handle and rubber. RemovePadlock sets
                // them back.
                handle.GameObject.GetComponent<Renderer>().sharedMaterial.shader = Shaders.AlphaSelfIllumGreyScale;
                rubber.GameObject.GetComponent<Renderer>().sharedMaterial.shader = Shaders.AlphaSelfIllumGreyScale;
                closedPadlock.Enable();
            }

            private void CreatePadlock()
            {
                // The padlock model is a child of the bat on the bat's layer, so it moves and
                // rotates with the bat and appears in the same camera.
                padlockGeometry = Dalvitro.Unity.TTT.Assets.Models.OpenAndClosedPadlock.Instantiate(default(Vector3?), default(Quaternion?), default(float?), layer, "Padlock", bat, default(Vector3?), true);
                padLockMaterialis = new Materialis(Shaders.AlphaSelfIllumWithDepth, Textures.BatSelector.Padlock, default(string)).Retain();
                closedPadlock = padlockGeometry.FindChild("closedPadlock");
                closedPadlock.FindChild("closedPadlock_lock").AddMaterial(padLockMaterialis);
                // The closed padlock's shadow and the whole open padlock are hidden for good. Only
                // the closed lock is toggled by AddClosedPadlock and RemovePadlock.
                closedPadlock.FindChild("closedPadlock_shadow").Disable();
                padlockGeometry.FindChild("openPadlock").Disable();
            }

            private void RemovePadlock()
            {
                handle.GameObject.GetComponent<Renderer>().sharedMaterial.shader = Shaders.SelfIllum;
                rubber.GameObject.GetComponent<Renderer>().sharedMaterial.shader = Shaders.SelfIllum;
                closedPadlock.Disable();
            }

            /// <summary>
            /// Tweens the bat to adj over 2 s linearly; on completion it calls itself with the
            /// other target. Adj 0 queues 180 and adj 180 queues 0, so the bat swings back and
            /// forth indefinitely.
            /// </summary>
            private void Rotate(float adj = 0f)
            {
                var nextRot = Math.Abs(adj) <= 0f ? 180 : 0;
                bat.RotateTo(default(float?), global::iTween.EaseType.linear, default(bool?), global::iTween.LoopType.none, 2f, default(string), default(float?), adj, default(float?), new Action(() => Rotate(nextRot)));
            }
        }
    }
}
