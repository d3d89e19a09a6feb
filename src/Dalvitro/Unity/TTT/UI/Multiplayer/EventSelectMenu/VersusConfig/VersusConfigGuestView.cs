/*
 * Builds and drives the guest's side of a versus configuration screen: an arena slider with a
 * preview image, a bat selector with live-rendered bats for both players, speed and control star
 * ratings, and optional best-of buttons. OnPrepare creates every widget and retains the materials;
 * OnDisplay slides the panel in and starts the bat cameras; AnimateOut and ReadyToStart slide
 * parts away; OnDispose releases what OnPrepare built. Each OnUpdate gets a VersusConfigScreenData
 * and asks the view model whether the bat, arena or best-of part changed; only changed parts are
 * redrawn. The nested BatRating, BestOfButton and PlayerBat classes read the outer view's panel,
 * materials and container, so they must be created after those fields are set.
 */
using System;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.Views.Pause;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;
using Graphic = Dalvitro.Unity.Ui.Orthographic.Graphic;
using Math = System.Math;
using Sfx = Dalvitro.Unity.TTT.Audio.Sfx;
using Slider = Dalvitro.Unity.TTT.Scenes.Match.Views.Pause.Slider;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.VersusConfig
{
    /// <summary>
    /// Uses a NullPresenter, so all state decisions (slider values, alpha, padlock states, whether
    /// to play sounds) come from the VersusConfigGuestVM passed in.
    /// </summary>
    public class VersusConfigGuestView : EventSelectGuestChildView<NullPresenter, VersusConfigScreenData>, IVersusConfigGuest
    {
        readonly IVersusConfigTranslations translation;
        readonly IArenaTranslations arenaTranslations;
        readonly VersusConfigGuestVM vm;
        /// <summary>
        /// Material over the arena texture; its main texture is swapped whenever the arena
        /// selection changes.
        /// </summary>
        IMaterialis arenaMaterial;
        Slider arenaSlider;
        Label arenaSliderLabel;
        Label batControl;
        EllipsisInTicker ellipsis;
        /// <summary>
        /// Stats of the bat currently shown; starts as bat 0 and is replaced on each bat update.
        /// </summary>
        BatData batData;
        Label batName;
        Slider batSlider;
        Label batSpeed;
        OverlayGroup bestOfContainer;
        BestOfButton[] buttons;
        BatRating controlBatRating;
        IMaterialis graphicMaterial;
        /// <summary>
        /// Root overlay group for everything this view creates, disposed as a whole in OnDispose.
        /// </summary>
        IInstance instance;
        ClearPanel minisPanel;
        PlayerBat p1PlayerBat;
        PlayerBat p2PlayerBat;
        Panel panel;
        ClearPanel playClearPanel;
        IMaterialis ratingMaterial;
        IMaterialis sliderMaterial;
        BatRating speedBatRating;

        /// <summary>
        /// Only stores dependencies; no widgets exist until OnPrepare runs.
        /// </summary>
        public VersusConfigGuestView(VersusConfigGuestVM vm, IVersusConfigTranslations translation, IArenaTranslations arenaTranslations) : base(new NullPresenter())
        {
            this.vm = vm;
            this.translation = translation;
            this.arenaTranslations = arenaTranslations;
        }

        /// <summary>
        /// The completion callback is attached to the main panel's 0.4 s slide off the screen, so
        /// it fires when that slide ends, not when the side panels finish.
        /// </summary>
        public override void AnimateOut(Action oc)
        {
            panel.MoveTo(null, iTween.EaseType.easeInQuad, time: 0.4f, y: YScreen.height, onComplete: oc);
            minisPanel.AnimateOut(time: 0.4f);
            playClearPanel.AnimateOut(time: 0.4f);
            TickerUnity.Hide();
            ellipsis.Stop();
            Sfx.Effects.OptionsOverlayClose().Play();
        }

        /// <summary>
        /// Hides only the two side panels; the main panel stays on screen and no callback is taken.
        /// </summary>
        public override void ReadyToStart()
        {
            playClearPanel.AnimateOut(time: 0.4f);
            minisPanel.AnimateOut(time: 0.4f);
            Sfx.Effects.PlayEvent().Play();

        }

        /// <summary>
        /// ReadyToUpdate is set before the slide-in starts rather than in the completion callback.
        /// </summary>
        protected override void OnDisplay(Action oc)
        {
            ReadyToUpdate = true;
            // The panel was placed at minus the screen height in OnPrepare, so this slides it down
            // to y 70.
            panel.MoveTo(null, iTween.EaseType.easeOutQuad, time: 0.4f, y: (PY)70f, onComplete: oc);
            playClearPanel.AnimateIn(time: 0.4f, resetPos: true);
            // The minis panel waits 0.4 s, so it enters after the play panel has finished its own
            // 0.4 s slide.
            minisPanel.AnimateIn(delay: 0.4f, time: 0.4f, resetPos: true);
            // Starts each bat's render camera and its endless rotation loop; both PlayerBats must
            // exist, so OnPrepare must have run.
            p1PlayerBat.StartFilming();
            p2PlayerBat.StartFilming();
            TickerUnity.Display(translation.TickerGuest.Text.Fill(vm.P2Name));
            ellipsis.Display();
            Sfx.Effects.OptionsOverlayOpen().Play();
        }

        /// <summary>
        /// Releases the four materials retained in OnPrepare and disposes the bats and root group
        /// built there.
        /// </summary>
        protected override void OnDispose()
        {
            instance.DisposeIfNotNull();
            p1PlayerBat.DisposeIfNotNull();
            p2PlayerBat.DisposeIfNotNull();
            playClearPanel.DisposeIfNotNull();
            sliderMaterial.ReleaseIfNotNull();
            arenaMaterial.ReleaseIfNotNull();
            ratingMaterial.ReleaseIfNotNull();
            graphicMaterial.ReleaseIfNotNull();
        }

        /// <summary>
        /// Order matters here: materials are created before AddClearPanels and the Create methods
        /// that use them, and CreateBatSelectionContent builds BatRatings that read panel and
        /// ratingMaterial.
        /// </summary>
        protected override void OnPrepare()
        {
            instance = new OverlayGroup("VsConfiguration", zOrder: ZOrder + 1);
            // Starts the panel one screen height above its resting place so OnDisplay can slide it
            // in.
            panel = instance.AddHorizontalRedBlackPanel(0.4f, true, 24, 15, new Point((PX)57f, (float) -YScreen.height), 2);
            Label.Create(translation.Title.Text, translation.Title.Text, Styles.TitleSilver, fontSize: (SX)111f, parent: panel, position: new SPoint(17, -54), zindex: 1 + Label.AddZIndexDebugValue(0.1f), width: (SX)432f, textAnchor: TextAnchor2.MiddleCenter,
                overflowX: TextOverflowX.Visible, padding: 10.931818f, strokeSize: (SX)4.44f);
            ellipsis = new EllipsisInTicker(disposeToken, translation.TickerGuest.Text.Fill(vm.P2Name), 0.5f);
            sliderMaterial = new Materialis(Shaders.AlphaSelfIllum, textures.Atlases.VsConfigurationAtlas).Retain();
            ratingMaterial = new Materialis(Shaders.AlphaSelfIllumAlphaCombine, textures.Atlases.VsConfigurationAtlas).Retain();
            arenaMaterial = new Materialis(Shaders.SelfIllum, textures.Arena()).Retain();
            graphicMaterial = new Materialis(Shaders.AlphaSelfIllumAlphaCombine, Textures.Atlases.VsConfigurationAtlas).Retain();
            AddClearPanels();
            CreateArenaSlider();
            CreateArenaGraphic();
            CreateBatSelectionContent();
            CreateBatSelection();
            CreateBatSlider();
            // The best-of buttons exist only when the view model asks for them; OnUpdate checks
            // the same flag before touching them.
            if (vm.DisplayBestOf) CreateBestOf();
        }

        /// <summary>
        /// Each vm.Update call returns true when that part needs redrawing, so unchanged data
        /// causes no work and no sounds.
        /// </summary>
        protected override void OnUpdate(VersusConfigScreenData data)
        {
            base.OnUpdate(data);
            if (vm.UpdateBat(data.Bat)) UpdateBat(data.Bat);
            if (vm.UpdateArenaSelection(data.Arena)) UpdateArenaSelection(data.Arena);
            // Returning here keeps UpdateBestOf from indexing the buttons array, which is never
            // created when best-of is hidden.
            if (!vm.DisplayBestOf) return;
            if (vm.UpdateBestOf(data.BestOf)) UpdateBestOf(data.BestOf);
        }
        
        /// <summary>
        /// Creates the right-hand play panel and the left-hand silver minis panel, then puts the
        /// mini picture inside the latter.
        /// </summary>
        private void AddClearPanels()
        {
            playClearPanel = PlayClearPanel.CreateRight((SY)50f, instance);
            minisPanel = ClearPanel.CreateSilverLeft(null, translation.MinisPanel.Text, null, 100, yFromBottom: (SY)50f, parent: instance);
            var graphic = minisPanel.AddGraphic(graphicMaterial.Material, Dalvitro.Unity.TTT.Atlases.VsConfigurationAtlas.Mini, name: "Picture");
            // Right-aligns the picture with a 20 unit margin: a 300 wide panel and an 80 wide
            // graphic give x = 300 - 80 - 20 = 200.
            graphic.LocalPosition = new Point(minisPanel.Size.Width - graphic.Size.Width - (SX)20f, (SY)30f);
        }

        /// <summary>
        /// The outline uses the shared atlas material, while the content graphic has no sprite and
        /// shows the whole arena texture, which UpdateArenaSelection replaces.
        /// </summary>
        private void CreateArenaGraphic()
        {
            panel.AddGraphic(sliderMaterial.Material, Dalvitro.Unity.TTT.Atlases.VsConfigurationAtlas.ArenaOutline, new SPoint(452, -34), null, new Vector3(0, 0, 5), 3, 1, "Arena Outline");
            panel.AddGraphic(arenaMaterial.Material, null, new SPoint(468, -19), null, new Vector3(0, 0, 5), 2, 1, "Arena Content");
        }
        
        /// <summary>
        /// The slider range runs from -1 to the view model's highest arena id and starts at -1, one
        /// step below the lowest byte id; the label starts with the name GetName returns when given
        /// no arena.
        /// </summary>
        private void CreateArenaSlider()
        {
            arenaSlider = new Slider("Slider", panel, vm.SliderArenaSlider, sliderMaterial, 3, (SX)330f, -1, vm.MaxArenaId, Dalvitro.Unity.TTT.Atlases.VsConfigurationAtlas.SliderLeftCap, Dalvitro.Unity.TTT.Atlases.VsConfigurationAtlas.SliderRightCap, Dalvitro.Unity.TTT.Atlases.VsConfigurationAtlas.SliderMiddle, Dalvitro.Unity.TTT.Atlases.VsConfigurationAtlas.BigDotUnavailable);
            arenaSliderLabel = Label.Create("Slider Label", arenaTranslations.GetName().Text, font: Fonts.CooperBlackBt, fontSize: (SX)38f, parent: panel, position: vm.SliderLabel, zindex: 2 + Label.AddZIndexDebugValue(0.1f), width: (SX)390f, textAnchor: TextAnchor2.TopCenter, alignment: TextAlignment2.Center, 
                overflowX: TextOverflowX.Visible, tracking: (SX)3.8f, color: Color.white);
            arenaSlider.Value = -1;
        }

        /// <summary>
        /// Both bats begin as bat 0; each bat and its filming camera share one layer, and the two
        /// players use different layers.
        /// </summary>
        private void CreateBatSelection()
        {
            batData = BatData.ForBat(0);
            p1PlayerBat = new PlayerBat(this, UnityLayers.Custom1, new SPoint(12, 227), 157, vm.P1Name);
            p2PlayerBat = new PlayerBat(this, UnityLayers.Custom2, new SPoint(559, 227), 697, vm.P2Name);
        }

        /// <summary>
        /// The bat name label starts empty and is filled on the first bat update; the two star rows
        /// sit just above the speed and control captions.
        /// </summary>
        private void CreateBatSelectionContent()
        {
            batName = Label.Create("Text", "", null, Fonts.CooperBlackBt, (SX)44f, panel, new SPoint(429, 276),
                zindex: 2 + Label.AddZIndexDebugValue(0.1f), width: (SX)390f, textAnchor: TextAnchor2.TopCenter, alignment: TextAlignment2.Center, overflowX: TextOverflowX.Visible,
                tracking: (SX)4.4f);
            batSpeed = Label.Create(translation.BatSelectorSpeed.Text, translation.BatSelectorSpeed.Text,
                font: Fonts.BradleyHandBold,
                fontSize: (SX)34f,
                parent: panel, position: new SPoint(398, 338), zindex: 2 + Label.AddZIndexDebugValue(0.1f), width: (SX)180f,
                alignment: TextAlignment2.Right, textAnchor: TextAnchor2.BottomCenter, overflowX: TextOverflowX.Visible,
                tracking: (SX)1.5f);
            batControl = Label.Create(translation.BatSelectorControl.Text, translation.BatSelectorControl.Text,
                font: Fonts.BradleyHandBold,
                fontSize: (SX)34f,
                parent: panel, position: new SPoint(399, 380), zindex: 2 + Label.AddZIndexDebugValue(0.1f), width: (SX)180f,
                alignment: TextAlignment2.Right, textAnchor: TextAnchor2.BottomCenter, overflowX: TextOverflowX.Visible,
                tracking: (SX)1.5f);
            speedBatRating = new BatRating(this, new SPoint(413, 319));
            controlBatRating = new BatRating(this, new SPoint(413, 361));
        }

        /// <summary>
        /// Fixed range of 0 to 8 steps, starting at 0; the view model maps the bat byte onto this
        /// range.
        /// </summary>
        private void CreateBatSlider()
        {
            batSlider = new Slider("BatSlider", panel, new SPoint(284, 418), sliderMaterial, 3,
                (SX)290f,
                0, 8, Dalvitro.Unity.TTT.Atlases.VsConfigurationAtlas.SliderLeftCap, Dalvitro.Unity.TTT.Atlases.VsConfigurationAtlas.SliderRightCap, Dalvitro.Unity.TTT.Atlases.VsConfigurationAtlas.SliderMiddle, Dalvitro.Unity.TTT.Atlases.VsConfigurationAtlas.BigDotUnavailable);
            batSlider.Value = 0;
        }

        /// <summary>
        /// The container is assigned before the buttons are built because each BestOfButton parents
        /// its graphic to it.
        /// </summary>
        private void CreateBestOf()
        {
            bestOfContainer = new OverlayGroup("Best Of Container", position: new SPoint(179, 143), parent: panel, zOrder: 2);
            Label.Create(translation.BestOf.Text, translation.BestOf.Text,
                font: Fonts.BradleyHandBold, fontSize: (SX)34f,
                parent: bestOfContainer, position: new SPoint(-11, 38), zindex: 2 + Label.AddZIndexDebugValue(0.1f),
                width: (SX)150f, alignment: TextAlignment2.Right, textAnchor: TextAnchor2.BottomCenter,
                overflowX: TextOverflowX.Visible);
            // Buttons sit at x 0, 78 and 157 in the container and all start with their unselected
            // sprite.
            buttons = new BestOfButton[]
            {
                new BestOfButton(this, 0,   Dalvitro.Unity.TTT.Atlases.VsConfigurationAtlas.Button1Selected, Dalvitro.Unity.TTT.Atlases.VsConfigurationAtlas.Button1UnselectedUnavailable),
                new BestOfButton(this, 78,  Dalvitro.Unity.TTT.Atlases.VsConfigurationAtlas.Button3Selected, Dalvitro.Unity.TTT.Atlases.VsConfigurationAtlas.Button3UnselectedUnavailable),
                new BestOfButton(this, 157, Dalvitro.Unity.TTT.Atlases.VsConfigurationAtlas.Button5Selected, Dalvitro.Unity.TTT.Atlases.VsConfigurationAtlas.Button5UnselectedUnavailable)
            };
        }

        /// <summary>
        /// A null arena is passed on to the view model, translations and texture lookup, which each
        /// map it to their own value.
        /// </summary>
        private void UpdateArenaSelection(byte? data)
        {
            arenaSlider.Value = vm.GetArenaSliderValue(data);
            arenaSliderLabel.Text = arenaTranslations.GetName(data).Text;
            arenaMaterial.SetMainTexture(textures.Arena(data));
            if (vm.PlayArenaSound) Sfx.Effects.SliderTick().Play();
        }

        /// <summary>
        /// batData is refreshed first because the name and both ratings below read from it.
        /// </summary>
        private void UpdateBat(byte data)
        {
            batData = BatData.ForBat(data);
            batSlider.Value = vm.GetBatSliderValue(data);
            UpdatePlayerBats(data, vm.PlayBatSound);
            batName.Text = batData.Name;
            // The same view-model alpha dims the name, captions and stars together.
            batName.SetAlpha(vm.AlphaLockedValue);
            batSpeed.SetAlpha(vm.AlphaLockedValue);
            batControl.SetAlpha(vm.AlphaLockedValue);
            speedBatRating.SelectFromRating(batData.SpeedRating);
            controlBatRating.SelectFromRating(batData.ControlRating);
        }

        /// <summary>
        /// Exactly one button is highlighted when the index is 0, 1 or 2; any other index leaves
        /// all three unselected.
        /// </summary>
        private void UpdateBestOf(byte data)
        {
            var selected = vm.GetBestOfIndex(data);
            buttons[0].SelectFromIndex(selected == 0);
            buttons[1].SelectFromIndex(selected == 1);
            buttons[2].SelectFromIndex(selected == 2);
            // The sound plays only if the view model allows it.
            if (vm.PlayBestOfSound) Sfx.Effects.BestOfClick().Play();
        }

        /// <summary>
        /// Both bats show the same bat byte but each gets its own padlock state; only player one's
        /// bat may play lock sounds, so one change never plays two at once.
        /// </summary>
        private void UpdatePlayerBats(byte data, bool playBatSound)
        {
            var p1State = vm.P1PadLockState(data);
            var p2State = vm.P2PadLockState(data);
            p2PlayerBat.UpdateWithNoSound(data, p2State);
            if (playBatSound)
                p1PlayerBat.Update(data, p1State);
            else
                p1PlayerBat.UpdateWithNoSound(data, p1State);
        }

        /// <summary>
        /// A row of four star graphics showing a fractional rating.
        /// </summary>
        class BatRating
        {
            const int totalStars = 4;

            readonly Graphic[] ratingGraphics;
            readonly VersusConfigGuestView v;

            /// <summary>
            /// Each star takes the remaining rating and then one is subtracted, so later stars see
            /// less.
            /// </summary>
            public BatRating(VersusConfigGuestView v, Point pos, float rating = 0)
            {
                this.v = v;
                var ratingContainer = new OverlayGroup("Rating Container", position: pos, parent: v.panel, zOrder: 2);
                ratingGraphics = new Graphic[totalStars];
                for (var i = 0; i < totalStars; i++)
                {
                    ratingGraphics[i] = ratingContainer.AddGraphic(v.ratingMaterial.Material, GetSprite(rating),
                        new SPoint(i * 37, 0), name: "star " + i);
                    rating -= 1;
                }
            }

            /// <summary>
            /// Worked example for 2.5: stars get 2.5 (full), 1.5 (full), 0.5 (half), -0.5 (empty).
            /// A remainder above 0.9, such as 0.95, counts as a full star, and anything at or below
            /// 0 is empty.
            /// </summary>
            static Ui.Orthographic.Sprite GetSprite(float rating)
            {
                return rating > 0 ? rating <= 0.9f ? VsConfigurationAtlas.HalfStar : VsConfigurationAtlas.FullStar : VsConfigurationAtlas.EmptyStar;
            }

            /// <summary>
            /// Reuses the same remaining-rating walk as the constructor and also applies the view
            /// model's lock alpha to every star.
            /// </summary>
            public void SelectFromRating(float rating)
            {
                foreach (var g in ratingGraphics)
                {
                    g.Sprite = GetSprite(rating);
                    g.SetAlpha(v.vm.AlphaLockedValue);
                    rating -= 1;
                }
            }
        }

        /// <summary>
        /// A best-of option that swaps between its selected and unselected sprite.
        /// </summary>
        class BestOfButton
        {
            readonly Graphic graphic;
            readonly Ui.Orthographic.Sprite offSprite;
            readonly Ui.Orthographic.Sprite onSprite;

            public BestOfButton(VersusConfigGuestView v, float x, Ui.Orthographic.Sprite onSprite, Ui.Orthographic.Sprite offSprite)
            {
                this.onSprite = onSprite;
                this.offSprite = offSprite;
                var sprite = offSprite;
                graphic = Graphic.Create(v.sliderMaterial.Material, sprite, name: "Button", position: new SPoint(x, 0), parent: v.bestOfContainer);
            }

            public void SelectFromIndex(bool selected)
            {
                graphic.Sprite = selected ? onSprite : offSprite;
            }
        }

        /// <summary>
        /// A 3D bat rendered by its own camera into a texture shown on the panel, with a padlock
        /// that greys the bat while locked.
        /// </summary>
        class PlayerBat : IDisposable
        {
            readonly Bat bat;
            readonly IMaterialis batMaterialis;
            readonly PerspectiveFilmingRenderCamera filmingCamera;
            readonly IInstance handle;
            readonly Layer layer;
            readonly IInstance rubber;
            IInstance closedPadlock;
            IInstance padlockGeometry;
            IMaterialis padlockMaterialis;

            public PlayerBat(VersusConfigGuestView v, Layer layer, Point position, int textPosX, string playerName)
            {
                this.layer = layer;
                // The bat is rotated 180 degrees on y and z and scaled to 0.85 so it fits the
                // camera frame.
                bat = new Bat(0, 0, new Vector3(0, 0, 2), "Bat", layer: layer)
                {
                    LocalRotation = new Vector3(0, 180, 180).ToQuaternion(),
                    LocalScale = new Vector3(0.85f, 0.85f, 0.85f)
                };
                // Handle and rubber are kept so the lock state can swap their shaders.
                handle = bat.Inner.FindChild("Handle");
                rubber = bat.Inner.FindChild("Rubber");
                filmingCamera = new PerspectiveFilmingRenderCamera(new SSize(288, 271), 10, 1, 3, 46, layer);
                // A still frame is captured right away so the panel has an image before
                // StartFilming runs.
                filmingCamera.CaptureStillFrame();
                // The padlock is created as a child of the bat on the same layer, so the filming
                // camera renders it with the bat.
                CreatePadLock();
                // The camera's output texture backs this material, so the panel graphic shows
                // whatever the camera renders.
                batMaterialis = new Materialis(shaders.AlphaSelfIllum, new Texturino(filmingCamera.Output)).Retain();
                v.panel.AddGraphic(batMaterialis.Material, null, position, null, default(Vector3), 1, 1, "Bat Skin");
                Label.Create("Player Name", playerName, font: Fonts.CooperBlackBt, fontSize: (SX)32f, parent: v.panel,
                    position: new SPoint(textPosX, 246), width: (SX)250f, alignment: TextAlignment2.Center, zindex: 2 + Label.AddZIndexDebugValue(0.1f),
                    textAnchor: TextAnchor2.TopCenter, overflowX: TextOverflowX.Visible, tracking: (SX)3.2f);
            }

            /// <summary>
            /// The camera is stopped before it is disposed; the padlock material is released as
            /// well, since CreatePadLock retained it.
            /// </summary>
            public void Dispose()
            {
                bat.Dispose();
                filmingCamera.Stop();
                filmingCamera.Dispose();
                batMaterialis.Release();
                padlockMaterialis.ReleaseIfNotNull();
            }

            /// <summary>
            /// Rotate schedules itself again on each completion, so the bat keeps turning until it
            /// is disposed.
            /// </summary>
            public void StartFilming()
            {
                filmingCamera.Start();
                Rotate();
            }

            /// <summary>
            /// Only Locked and Unlocked change anything; any other state keeps the current padlock
            /// and shaders and plays no sound.
            /// </summary>
            public void Update(byte data, VersusConfigHostVM.PadlockState padlockState)
            {
                bat.ChangeTo(data);
                switch (padlockState)
                {
                    case VersusConfigHostVM.PadlockState.Locked:
                        AddClosedPadLock();
                        Sfx.Effects.LockedLow().Play();
                        break;
                    case VersusConfigHostVM.PadlockState.Unlocked:
                        RemovePadLock();
                        Sfx.Effects.LockedTock().Play();
                        break;
                }
            }

            /// <summary>
            /// Same state changes as Update, without the lock sounds.
            /// </summary>
            public void UpdateWithNoSound(byte data, VersusConfigHostVM.PadlockState padlockState)
            {
                bat.ChangeTo(data);
                switch (padlockState)
                {
                    case VersusConfigHostVM.PadlockState.Locked:
                        AddClosedPadLock();
                        break;
                    case VersusConfigHostVM.PadlockState.Unlocked:
                        RemovePadLock();
                        break;
                }
            }

            /// <summary>
            /// Changing sharedMaterial alters the material asset itself, so every renderer using
            /// that material turns greyscale too, not only this bat.
            /// </summary>
            void AddClosedPadLock()
            {
                handle.GameObject.GetComponent<Renderer>().sharedMaterial.shader = Shaders.AlphaSelfIllumGreyScale;
                rubber.GameObject.GetComponent<Renderer>().sharedMaterial.shader = Shaders.AlphaSelfIllumGreyScale;
                closedPadlock.Enable();
            }

            /// <summary>
            /// After this the closed padlock stays enabled and the open variant and the shadow are
            /// disabled, so a new bat shows as locked until an Unlocked update arrives.
            /// </summary>
            void CreatePadLock()
            {
                padlockGeometry = Assets.Models.OpenAndClosedPadlock.Instantiate(layer: layer, parent: bat, name: "PadLock",
                    childrenOnSameLayer: true);
                padlockMaterialis = new Materialis(Shaders.AlphaSelfIllumWithDepth, Textures.BatSelector.Padlock).Retain();
                closedPadlock = padlockGeometry.FindChild("closedPadlock");
                closedPadlock.FindChild("closedPadlock_lock").AddMaterial(padlockMaterialis);
                closedPadlock.FindChild("closedPadlock_shadow").Disable();
                padlockGeometry.FindChild("openPadlock").Disable();
            }

            /// <summary>
            /// Restores the SelfIllum shader on the shared handle and rubber materials and hides
            /// the closed padlock.
            /// </summary>
            void RemovePadLock()
            {
                handle.GameObject.GetComponent<Renderer>().sharedMaterial.shader = Shaders.SelfIllum;
                rubber.GameObject.GetComponent<Renderer>().sharedMaterial.shader = Shaders.SelfIllum;
                closedPadlock.Disable();
            }

            /// <summary>
            /// Alternates the target y: a call with 0 rotates to 0 and then calls itself with 180,
            /// which rotates to 180 and calls back with 0, each leg taking 2 seconds linearly.
            /// </summary>
            void Rotate(float adj = default(float))
            {
                var nextRot = Math.Abs(adj) <= 0 ? 180 : 0;
                bat.RotateTo(null, iTween.EaseType.linear, onComplete: () => Rotate(nextRot), y: adj, time: 2);
            }
        }
    }
}
