/*
 * Builds and drives the versus section of the quick-game screen: a 3D panel model split into a
 * left half for the player and a right half for the opponent, a VS graphic, and a difficulty
 * slider with a value label. Prepare must run first, because it creates the root group under
 * v.instance, splits the model, builds both info panels, the VS graphic and the slider, and parks
 * the two halves at their start positions. AnimateIn then slides both halves to x SX 480, fades in
 * VS and shows the slider after half a second, while Display jumps straight to that end state.
 * Slider moves go through OnDifficultySliderChanged to the presenter, and UpdateDifficulty pulls
 * the new state back from vm into the label, the opponent info and the player's bat.
 */
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets.Models.MainMenu;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.Views.Pause;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets.Miletix;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;
using static Dalvitro.Unity.TTT.Assets;


namespace Dalvitro.Unity.TTT.UI.QuickGame
{
    /// <summary>
    /// Owns the versus group and everything Prepare creates. AnimateIn, Display and
    /// UpdateDifficulty read fields that only Prepare sets, so they need Prepare to have run first.
    /// </summary>
    public class VersusPanel : IDisposable
    {
        /// <summary>
        /// Set once in CreateInfoPanels; callers use it to reach the player's Kuto and to refresh
        /// the bat.
        /// </summary>
        public PlayerInfo Player { get; private set; }

        private readonly QuickGamePresenter presenter;
        private readonly IQuickGameTranslations translations;
        private readonly QuickGameView v;
        private readonly QuickGameVM vm;

        private Slider difficultySlider;
        private Label difficultySliderLabel;
        /// <summary>
        /// Root overlay group of the versus view; the Left and Right groups, the VS graphic, the
        /// slider and its label are all parented to it.
        /// </summary>
        private OverlayGroup instance;
        /// <summary>
        /// leftPanel and rightPanel hold the "Left" and "Right" overlay groups made in CreatePanel,
        /// not the model children, because these fields are passed to CreatePanel as its out
        /// parameters.
        /// </summary>
        private IInstance leftPanel;
        private OpponenentInfo opponenentInfo;
        private IInstance rightPanel;
        /// <summary>
        /// Retained in CreateSlider and released in Dispose; the slider draws with it.
        /// </summary>
        private IMaterialis sliderMaterial;
        private Graphic vs;

        public VersusPanel(QuickGameView v, QuickGameVM vm, QuickGamePresenter presenter,
            IQuickGameTranslations translations)
        {
            this.v = v;
            this.vm = vm;
            this.presenter = presenter;
            this.translations = translations;
        }

        public void AnimateIn()
        {
            // Both halves slide over 0.4 seconds to the same local x, SX 480, starting where
            // Prepare left them: left at 0, right at the screen width.
            leftPanel.MoveTo(time: 0.4f, isLocal: true, x: (float) (SX) 480f);
            rightPanel.MoveTo(time: 0.4f, isLocal: true, x: (float) (SX) 480f);
            // VS starts at alpha 0 (from CreateVersus) and begins fading 0.3 seconds in, so it
            // appears as the halves arrive.
            vs.FadeTo(time: 0.4f, alpha: 1, delay: 0.3f);

            // The slider and its label were hidden in CreateSlider; the 0.5 second wait lets the
            // 0.4 second slide finish first.
            Wait.For(0.5f).Then(() =>
            {
                difficultySlider.Show();
                difficultySliderLabel.Show();
            });

            Player.Kuto.Idle();
        }

        /// <summary>
        /// Same end state as AnimateIn, applied at once with no tweens or wait.
        /// </summary>
        public void Display()
        {
            leftPanel.LocalX = (float) (SX) 480f;
            rightPanel.LocalX = (float) (SX) 480f;
            vs.SetAlpha(1);
            difficultySlider.Show();
            difficultySliderLabel.Show();
            Player.Kuto.Idle();
        }

        public void Dispose()
        {
            // The root group goes first, then the opponent and player info, and the slider
            // material is released last, after the group holding the slider.
            instance.DisposeIfNotNull();
            opponenentInfo.DisposeIfNotNull();
            Player.DisposeIfNotNull();
            sliderMaterial.ReleaseIfNotNull();
        }

        public void Prepare()
        {
            // Created first because CreatePanel, CreateVersus and CreateSlider all parent their
            // objects to this group; it is raised by SY 129.
            instance = new OverlayGroup("VersusView", parent: v.instance)
            {
                LocalY = (float) (SY) 129f
            };

            // CreatePanel must run before CreateInfoPanels, which attaches the opponent to
            // rightPanel and the player to leftPanel.
            CreatePanel(out leftPanel, out rightPanel);
            CreateInfoPanels();
            CreateVersus();
            CreateSlider();

            // Overrides the x that CreatePanel set and puts the halves at their start positions
            // for AnimateIn; Display later replaces these with the end positions.
            leftPanel.X = 0;
            rightPanel.X = YScreen.width;
        }


        /// <summary>
        /// Takes no value and reads the new state back from vm, so it shows whatever the presenter
        /// stored after DifficultyChanged.
        /// </summary>
        public void UpdateDifficulty()
        {
            var difficultyText = vm.DifficultyLevel;
            difficultySliderLabel.Text = difficultyText;
            opponenentInfo.Update();
            Player.UpdateBat();
        }

        private void CreateInfoPanels()
        {
            opponenentInfo = new OpponenentInfo(v.atlasMaterial, rightPanel, vm, translations);
            Player = new PlayerInfo(v.atlasMaterial, leftPanel, vm, presenter, translations);
        }

        private void CreatePanel(out IInstance left, out IInstance right)
        {
            // The model is turned by the 270, 180, 0 rotation and scaled to half on every axis
            // through SX before its two halves are taken out.
            var panel = QuickGameVersusPanel.Instantiate();
            panel.Rotation = new Vector3(270, 180, 0).ToQuaternion();
            panel.LocalScale = new Vector3((float) (SX) .5f, (float) (SX) .5f, (float) (SX) .5f);

            var leftPanel = panel.FindChild("LEFT");

            var rightPanel = panel.FindChild("RIGHT");


            // Every renderer under each half gets that half's material (black on the left, red on
            // the right) and the OrthoGui layer, so it draws with the overlay.
            leftPanel.GameObject.GetComponentsInChildren<Renderer>().ForEach(r =>
            {
                r.material = BlackPanel.SourceMaterial;
                r.gameObject.layer = (int) UnityLayers.OrthoGui;
            });

            rightPanel.GameObject.GetComponentsInChildren<Renderer>().ForEach(r =>
            {
                r.material = RedPanel.SourceMaterial;
                r.gameObject.layer = (int) UnityLayers.OrthoGui;
            });


            // Through the out parameters, these groups are written straight into this.leftPanel
            // and this.rightPanel.
            left = new OverlayGroup("Left", parent: instance);
            right = new OverlayGroup("Right", parent: instance);

            

            // The halves are moved under the new groups and zeroed, so each group's position alone
            // places its half. This happens before panel is disposed, so by then the halves are no
            // longer its children.
            leftPanel.Parent = left;
            rightPanel.Parent = right;
            leftPanel.LocalPosition = Vector3.zero;
            rightPanel.LocalPosition = Vector3.zero;

            panel.DisposeIfNotNull();

            // this.leftPanel is the same storage as left, so these lines place the Left and Right
            // groups at (480, 0); Prepare then overrides their x.
            this.leftPanel.LocalPosition = new SPoint(480, 0);
            this.rightPanel.LocalPosition = new SPoint(480, 0);
        }

        private void CreateSlider()
        {
            // Material for the slider sprites, built from the VsConfigurationAtlas texture; Retain
            // here is paired with the release in Dispose.
            sliderMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum, AssetRepo.Instance.Textures.Atlases.VsConfigurationAtlas).Retain();


            // The slider spans 1 to vm.MaxDifficulty and is SX 400 long. It is built from the cap,
            // middle and dot sprites of the same atlas.
            difficultySlider = new Slider("Slider", instance, new SPoint(276, 170), sliderMaterial,
                3,
                (float) (SX) 400f,
                1,
                vm.MaxDifficulty,
                leftCapSprite: VsConfigurationAtlas.SliderLeftCap,
                rightCapSprite: VsConfigurationAtlas.SliderRightCap,
                middleSprite: VsConfigurationAtlas.SliderMiddle,
                bigDotSprite: VsConfigurationAtlas.BigDot,
                draggable: true, playSound: true);


            // Shows vm.DifficultyLevel as text to the right of the slider, SX 176 wide, with the
            // text scaled down to fit.
            difficultySliderLabel = Label.Create("Value", vm.DifficultyLevel,
                font: Assets.Fonts.CooperBlackBt,
                fontSize: (float) (SX) 38f,
                parent: instance, position: new SPoint(706, 194),
                zindex: 3 + Label.AddZIndexDebugValue(.1f),
                color: ColorExtensions.FromRGBA(71, 0, 0, 255)
                , width: (float) (SX) 176f, overflowX: TextOverflowX.Scaled,
                strokeSize: (float) (SX) 1f,
                strokeColor: ColorExtensions.FromRGBA(202, 143, 145, 255));


            // The handler is attached before the starting value is set, so any Changed raised by
            // that assignment also reaches the presenter.
            difficultySlider.Changed += OnDifficultySliderChanged;
            difficultySlider.Value = vm.DifficultySliderValue;

            // Both stay hidden until AnimateIn's delay or Display shows them.
            difficultySlider.Hide();
            difficultySliderLabel.Hide();
        }

        private void CreateVersus()
        {
            // Created with alpha 0; AnimateIn fades it in and Display sets it to 1.
            vs = Graphic.Create(v.atlasMaterial.Material, VsConfigurationAtlas.Vs, name: "VS", position: new SPoint(435, -6), zOrder: 2,
                parent: instance, alpha: 0);
        }

        private void OnDifficultySliderChanged(float value)
        {
            // The slider reports a float; rounding and then casting gives the presenter a whole
            // level, e.g. a value of 3.0 sends 3.
            var val = (int) value.Round();
            presenter.DifficultyChanged(val);
        }

        /// <summary>
        /// Right-half content: the opponent's name, the Skill and Stamina captions, four skill
        /// stars, four stamina stars and a flag. Update refreshes these from vm in place.
        /// </summary>
        private class OpponenentInfo : IDisposable
        {
            private readonly Graphic flag;
            private readonly Label name;
            private readonly OverlayGroup overlayGroup;
            private readonly IInstance parent;

            private readonly Graphic[] skillStars;
            private readonly Graphic[] staminaStars;
            private readonly QuickGameVM vm;

            private IMaterialis flagMaterial;

            public OpponenentInfo(IMaterialis materialis, IInstance parent, QuickGameVM vm,
                IQuickGameTranslations translations)
            {
                this.parent = parent;
                this.vm = vm;

                // Four of each, matching the loops below and in Update, which read indexes 0 to 3
                // of vm.SkillSprites and vm.StaminaSprites.
                skillStars = new Graphic[4];
                staminaStars = new Graphic[4];
                // Stars and flag go in this group, shifted by (-210, 6) and scaled by 0.82. The
                // captions and the name label are parented to parent directly, so they are not
                // scaled.
                overlayGroup = new OverlayGroup("ScaledGroup", parent: parent)
                {
                    LocalPosition = new SPoint(-210, 6),
                    LocalScale = new Vector3(0.82f, 0.82f, 0)
                };

                // Shared z order for the captions, stars and flag.
                const int x = 2;

                Label.Create("Skill",
                    translations.Skill.Text,
                    font: Assets.Fonts.BradleyHandBold,
                    fontSize: (float) (SX) 28f,
                    parent: parent, position: new SPoint(55, 83),
                    zindex: x + Label.AddZIndexDebugValue(.1f),
                    width: (float) (SX) 110f,
                    textAnchor: TextAnchor2.TopLeft,
                    alignment: TextAlignment2.Left,
                    strokeSize: (float) (SX) 1.5f,
                    overflowX: TextOverflowX.Scaled);

                Label.Create("Stamina",
                    translations.Stamina.Text,
                    font: Assets.Fonts.BradleyHandBold,
                    fontSize: (float) (SX) 28f,
                    parent: parent, position: new SPoint(55, 110),
                    zindex: x + Label.AddZIndexDebugValue(.1f),
                    width: (float) (SX) 110f,
                    textAnchor: TextAnchor2.TopLeft,
                    alignment: TextAlignment2.Left,
                    strokeSize: (float) (SX) 1.5f,
                    overflowX: TextOverflowX.Scaled);


                // Stars are spaced 36 apart, so x is 468, 504, 540 and 576 for i from 0 to 3.
                // Skill stars sit at y 96 and stamina stars at y 128, level with the captions at
                // 83 and 110.
                for (var i = 0; i < 4; i++)
                {
                    skillStars[i] = Graphic.Create(materialis.Material, vm.SkillSprites[i], name: "SkillStar" + i,
                        position: new SPoint(468 + i * 36, 96), zOrder: x,
                        parent: overlayGroup);
                    staminaStars[i] = Graphic.Create(materialis.Material, vm.StaminaSprites[i], name: "StaminaStar" + i,
                        position: new SPoint(468 + i * 36, 128), zOrder: x,
                        parent: overlayGroup);
                }


                // The flag texture is chosen by vm.OpponentFlag; the material is retained here and
                // released in Update or Dispose.
                flagMaterial =
                    new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Atlases.Flag(vm.OpponentFlag)).Retain();

                flag = Graphic.Create(flagMaterial.Material, FlagAtlas.Flag, name: "Flag", position: new SPoint(636, 95), zOrder: x,
                    parent: overlayGroup, scale: 0.898f);


                name = CreateName();
            }

            /// <summary>
            /// Releases the stars, the scaled group and the flag material.
            /// </summary>
            public void Dispose()
            {
                skillStars.ForEach(s => s.DisposeIfNotNull());
                staminaStars.ForEach(s => s.DisposeIfNotNull());

                overlayGroup.DisposeIfNotNull();
                flagMaterial.ReleaseIfNotNull();
            }

            public void Update()
            {
                // The old flag material is released and rebuilt for the current vm.OpponentFlag,
                // then set on the flag's renderer so the flag no longer uses the released one.
                name.Text = vm.OpponentName;
                flagMaterial.ReleaseIfNotNull();
                flagMaterial =
                    new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Atlases.Flag(vm.OpponentFlag)).Retain();
                flag.GameObject.GetComponent<Renderer>().material = flagMaterial.Material;
                // Stars are not recreated; each keeps its graphic, and only its sprite position
                // moves to the location of the matching vm sprite.
                for (var i = 0; i < 4; i++)
                    skillStars[i].SpritePosition = vm.SkillSprites[i].Location;
                for (var i = 0; i < 4; i++)
                    staminaStars[i].SpritePosition = vm.StaminaSprites[i].Location;
            }

            private Label CreateName()
            {
                var label = Label.Create("OpponentName", vm.OpponentName,
                    font: Assets.Fonts.CooperBlackBt,
                    fontSize: (float) (SX) 34f,
                    parent: parent, position: new SPoint(57, 55),
                    zindex: 2 + Label.AddZIndexDebugValue(.1f),
                    color: Color.white,
                    width: (float) (SX) 362f,
                    strokeSize: (float) (SX) 3.4f,
                    overflowX: TextOverflowX.Scaled);

                return label;
            }
        }

        /// <summary>
        /// Left-half content: player name, the "armed with" strap, bat name, five rating graphics
        /// and a clickable image of the player's Kuto. The constructor order matters, since the
        /// labels and the Kuto must exist before UpdateBat runs.
        /// </summary>
        public class PlayerInfo : IDisposable
        {
            private readonly OverlayGroup overlayGroup;
            private readonly IInstance parent;
            private readonly Graphic[] ranking;
            private readonly IQuickGameTranslations translations;
            private readonly QuickGameVM vm;


            private Label batName;

            /// <summary>
            /// Wraps kuto and stage; it is exposed through the Kuto property so VersusPanel can
            /// call Idle.
            /// </summary>
            private KutoDirector director;

            private Kuto kuto;
            private Label name;
            private IKutoStage stage;

            public PlayerInfo(IMaterialis materialis, IInstance parent, QuickGameVM vm,
                QuickGamePresenter presenter, IQuickGameTranslations translations)
            {
                this.parent = parent;
                this.vm = vm;
                this.translations = translations;
                CreatePlayerName();
                CreatePlayerStrap();
                CreateBatName();
                CreateKuto();
                // UpdateBat uses stage from CreateKuto and batName from CreateBatName, so it runs
                // after both.
                UpdateBat();

                ranking = new Graphic[5];

                // Holds the rating graphics, offset by (-202, 68), scaled by 0.82, at z order 2.
                overlayGroup = new OverlayGroup("ScaledGroup", parent: parent)
                {
                    LocalPosition = new SPoint(-202, 68),
                    LocalScale = new Vector3(0.82f, 0.82f, 0),
                    ZOrder = 2
                };

                // Five graphics spaced 36 apart at x 0, 36, 72, 108 and 144; graphic i shows
                // sprite i of vm.PlayerRatingSprites.
                for (var i = 0; i < 5; i++)
                    ranking[i] = Graphic.Create(materialis.Material, vm.PlayerRatingSprites[i], name: "Level" + i,
                        position: new SPoint(i * 36, 0), zOrder: 2,
                        parent: overlayGroup);


                // Kuto
                director.CaptureStillFrame();

                // After the director captures a still frame, the stage's Kuto material is drawn as
                // a flat graphic on parent at (-480.75, -45.3), z 3, scaled by SX .5.
                var kutoGraphic =
                    parent.AddGraphic(stage.KutoMaterialis.Material, position: new SPoint(-480.75f, -45.3f), zOrder: 3,
                        name: "Kuto Graphic");
                kutoGraphic.Scale = (float) (SX) .5f;


                // Clicking the Kuto image calls presenter.OnProfileRequested; the presenter is
                // used only here and is not stored.
                kutoGraphic.MakeClickable(presenter.OnProfileRequested);
            }

            public IKuto Kuto => director;

            /// <summary>
            /// Disposes the rating group and its graphics, then the stage and the Kuto.
            /// </summary>
            public void Dispose()
            {
                overlayGroup.Dispose();
                ranking.ForEach(s => s.DisposeIfNotNull());

                stage.Dispose();
                kuto.DisposeIfNotNull();
            }

            /// <summary>
            /// Changes the stage's bat rubber to vm.BatId and shows vm.BatName;
            /// VersusPanel.UpdateDifficulty also calls it.
            /// </summary>
            public void UpdateBat()
            {
                stage.ChangeBatRubber(vm.BatId);
                batName.Text = vm.BatName;
            }

            /// <summary>
            /// Refreshes the name label, the Kuto's flag and the bat skin from vm.
            /// </summary>
            public void UpdateProfile()
            {
                name.Text = vm.PlayerName;
                kuto.ChangeFlag(vm.PlayerFlagCode);
                stage.ChangeBatSkin(vm.BatSkin);
            }

            private void CreateBatName()
            {
                // The bat name, strap and player name share x -53 with a top-right anchor and
                // right alignment, so their right edges line up. Their y values are 55 for the
                // name, 122 for the strap and 153 for the bat.
                batName = Label.Create("BatName", vm.BatName,
                    font: Assets.Fonts.CooperBlackBt,
                    fontSize: (float) (SX) 34f,
                    parent: parent, position: new SPoint(-53, 153),
                    zindex: 2 + Label.AddZIndexDebugValue(.1f),
                    color: Color.white,
                    width: (float) (SX) 170f,
                    textAnchor: TextAnchor2.TopRight,
                    alignment: TextAlignment2.Right,
                    strokeSize: (float) (SX) 3.4f,
                    overflowX: TextOverflowX.Scaled);
            }

            private void CreateKuto()
            {
                // The class is named in full because inside PlayerInfo the bare name Kuto refers
                // to the Kuto property.
                kuto = global::Dalvitro.Unity.TTT.Widgets.Miletix.Kuto.Create(vm.PlayerFlagCode, vm.PlayerCard, "Kuto");

                // The stage is built from vm.StageVm, and the director combines the figure and the
                // stage, rendering on layer Custom2.
                stage = KutoStageForQuickGame.Create(vm.StageVm);

                director = KutoDirector.Create(kuto, stage, UnityLayers.Custom2);
            }

            private void CreatePlayerName()
            {
                name = Label.Create("PlayerName", vm.PlayerName,
                    font: Assets.Fonts.CooperBlackBt,
                    fontSize: (float) (SX) 34f,
                    parent: parent, position: new SPoint(-53, 55),
                    zindex: 2 + Label.AddZIndexDebugValue(.1f),
                    color: Color.white,
                    width: (float) (SX) 350f,
                    textAnchor: TextAnchor2.TopRight,
                    alignment: TextAlignment2.Right,
                    strokeSize: (float) (SX) 3.4f,
                    overflowX: TextOverflowX.Scaled);
            }

            /// <summary>
            /// Static caption taken from translations.ArmedWith; it is not stored, since nothing
            /// here changes it later.
            /// </summary>
            private void CreatePlayerStrap()
            {
                Label.Create("PlayerStrap",
                    translations.ArmedWith.Text,
                    font: Assets.Fonts.CooperBlackBt,
                    fontSize: (float) (SX) 18f,
                    parent: parent,
                    position: new SPoint(-53, 122), zindex: 2 + Label.AddZIndexDebugValue(.1f),
                    color: Color.white,
                    width: (float) (SX) 170f,
                    textAnchor: TextAnchor2.TopRight,
                    alignment: TextAlignment2.Right,
                    strokeSize: (float) (SX) 1.8f,
                    overflowX: TextOverflowX.Scaled);
            }
        }
    }
}
