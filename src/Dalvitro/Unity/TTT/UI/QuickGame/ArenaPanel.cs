/*
 * Builds and runs the arena-choice part of the quick game screen. It creates an overlay group
 * under the view's overlay and splits it into a left group, which shows the arena picture with an
 * outline, and a right group, which holds a slider and a name label. Prepare must run first,
 * because it creates the groups, materials and widgets that Display, AnimateIn, Update and Dispose
 * use. Moving the slider turns its value into an arena id through the view model and passes it to
 * the presenter. When the id changes, the presenter calls the view's UpdateArena, which calls
 * Update here to refresh the label text and the picture's texture.
 */
using System;
using Dalvitro.Unity;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT;
using static Dalvitro.Unity.TTT.Assets.Models.MainMenu;
using Dalvitro.Unity.TTT.Scenes.Match.Views.Pause;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.UI.QuickGame
{
    public class ArenaPanel : IDisposable
    {
        readonly QuickGamePresenter presenter;
        readonly QuickGameView v;
        readonly QuickGameVM vm;
        IMaterialis arenaMaterial;
        Slider arenaSlider;
        Dalvitro.Unity.TTT.UI.Widgets.Label arenaSliderLabel;
        global::Dalvitro.Unity.Ui.Orthographic.OverlayGroup instance;
        IInstance leftPanel;
        IMaterialis outlineMaterial;
        IInstance rightPanel;
        IMaterialis sliderMaterial;

        #region Constructors and Destructors

        public ArenaPanel(QuickGameView v,
                          QuickGameVM vm,
                          QuickGamePresenter presenter)
        {
            this.v = v;
            this.vm = vm;
            this.presenter = presenter;
        }

        #endregion

        #region Public Methods and Operators

        public void AnimateIn()
        {
            // Eases both groups to the same x targets that Display sets directly, starting from
            // the off-screen spots chosen at the end of Prepare.
            leftPanel.MoveTo(null, iTween.EaseType.easeOutQuad, true, null, null, 0.4f, (float)(SX)520f);
            rightPanel.MoveTo(null, iTween.EaseType.easeOutQuad, true, null, null, 0.4f, (float)(SX)528f);
        }

        public void Display()
        {
            // Places the groups at their resting x positions at once, with no animation. The view
            // uses this when the screen is opened directly.
            leftPanel.LocalX = (float)(SX)520f;
            rightPanel.LocalX = (float)(SX)528f;
        }

        public void Dispose()
        {
            // Releases the three materials retained in CreateArenaGraphic and CreateSlider, so
            // each Retain has a matching release.
            instance.Dispose();
            sliderMaterial.ReleaseIfNotNull();
            arenaMaterial.ReleaseIfNotNull();
            outlineMaterial.ReleaseIfNotNull();
        }

        public void Prepare()
        {
            // The root group is created first because CreatePanel parents the left and right
            // groups to it.
            instance = new global::Dalvitro.Unity.Ui.Orthographic.OverlayGroup(
                "ArenaView",
                parent: v.instance)
                       {
                           LocalY = (float)(SY)379f
                       };

            // The order matters. CreateArenaGraphic adds to leftPanel and CreateSlider parents to
            // rightPanel, so both need CreatePanel first. CreateSlider ends by calling Update,
            // which needs arenaMaterial from CreateArenaGraphic.
            CreatePanel(out leftPanel, out rightPanel);
            CreateArenaGraphic();
            CreateSlider();

            // Parks the left group off to the left and the right group at the screen-width x, so
            // AnimateIn has somewhere to slide them from.
            leftPanel.X = -(float)(SX)20f;
            rightPanel.X = YScreen.width;
        }

        public void Update()
        {
            // Reads the current vm.ArenaId. UpdateArena refreshes the view model before calling
            // this, so the name and texture match the new choice.
            var name = v.arenatranslations.GetName(vm.ArenaId).Text;
            arenaSliderLabel.Text = name;
            // Swaps the texture on the existing arena material instead of making a new one, so
            // Dispose still releases only the one retained instance.
            arenaMaterial.SetMainTexture(AssetRepo.Instance.Textures.Arena(vm.ArenaId));
        }

        #endregion

        #region Methods

        void CreateArenaGraphic()
        {
            // The arena material starts with the current arena's texture. The outline uses the
            // shared configuration atlas.
            arenaMaterial = new Materialis(Assets.Shaders.SelfIllum,
                AssetRepo.Instance.Textures.Arena(vm.ArenaId)).Retain();
            outlineMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum,
                AssetRepo.Instance.Textures.Atlases.VsConfigurationAtlas).Retain();
            
            // The outline is drawn at z-order 3, above the arena content at z-order 2. Both are
            // offset by (15, 13) from each other.
            var outline = leftPanel.AddGraphic(outlineMaterial.Material,
               sprite: TTT.Atlases.VsConfigurationAtlas.ArenaOutline,
               position: new SPoint(-375f, -21f),
               zOrder: 3,
               name: "Arena Outline");
            
            var arena = leftPanel.AddGraphic(arenaMaterial.Material,
                position: new SPoint(-360f, -8f),
                zOrder: 2,
                name: "Arena Content");

            // Both graphics get the same 0.9 scale, so they shrink together.
            outline.Scale = .9f;
            arena.Scale = .9f;
        }

        /// <summary>
        /// Instantiates the settings panel prefab, moves its LEFT and RIGHT child containers into
        /// two new overlay groups, then disposes the rest of the instance. The out parameters share
        /// the field names, and Prepare passes the fields, so this call is what assigns them.
        /// </summary>
        void CreatePanel(out IInstance leftPanel, out IInstance rightPanel)
        {
            var panel = QuickGameSettingsPanel.Instantiate();
            panel.Rotation = new Vector3(270, 180, 0).ToQuaternion();
            panel.LocalScale = new Vector3((float)(SX)0.5f, (float)(SX)0.5f, (float)(SX)0.5f);
            
            var leftPanelContainer = panel.FindChild("LEFT");
            var rightPanelContainer = panel.FindChild("RIGHT");
            
            // Only the left container is disabled. It is still reparented below, just like the
            // right one.
            leftPanelContainer.Disable(0);
            
            // Every renderer under the right container gets BlackPanel's source material and is
            // moved to the OrthoGui layer.
            rightPanelContainer.GameObject
                               .GetComponentsInChildren<Renderer>()
                               .ForEach(r =>
                                        {
                                            r.material = BlackPanel.SourceMaterial;
                                            r.gameObject.layer = (int) UnityLayers.OrthoGui;
                                        });
            
            // Both groups take instance as their parent, so Prepare must create instance before
            // calling this.
            leftPanel = new global::Dalvitro.Unity.Ui.Orthographic.OverlayGroup("Left", parent: instance);
            rightPanel = new global::Dalvitro.Unity.Ui.Orthographic.OverlayGroup("Right", parent: instance);

            leftPanelContainer.Parent = leftPanel;
            rightPanelContainer.Parent = rightPanel;

            // After reparenting, each container is reset to its new group's origin.
            rightPanelContainer.LocalPosition = Vector3.zero;
            leftPanelContainer.LocalPosition = Vector3.zero;
            
            // The prefab is disposed only after both containers have been moved under the new
            // groups.
            panel.DisposeIfNotNull();
        }

        void CreateSlider()
        {
            sliderMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum,
                AssetRepo.Instance.Textures.Atlases.VsConfigurationAtlas).Retain();
            // The slider runs from -1 up to vm.MaxArenaId. The presenter also saves -1 when the
            // arena id is null.
            arenaSlider = new Slider("Slider",
                parent: rightPanel,
                position: new SPoint(10f, 81),
                material: sliderMaterial,
                zOrder: 3,
                width: (float)(SX)250f,
                minVal: -1,
                maxVal: vm.MaxArenaId,
                leftCapSprite: TTT.Atlases.VsConfigurationAtlas.SliderLeftCap,
                rightCapSprite: TTT.Atlases.VsConfigurationAtlas.SliderRightCap,
                middleSprite: TTT.Atlases.VsConfigurationAtlas.SliderMiddle,
                bigDotSprite: TTT.Atlases.VsConfigurationAtlas.BigDot);

            // The label starts with empty text. The Update call at the end of this method fills it
            // in.
            arenaSliderLabel = Dalvitro.Unity.TTT.UI.Widgets.Label.Create("Value",
                string.Empty,
                font: Assets.Fonts.CooperBlackBt,
                fontSize: (float)(SX)26f,
                parent: rightPanel,
                position: new SPoint(135f, 60),
                zindex: 3 + Dalvitro.Unity.TTT.UI.Widgets.Label.AddZIndexDebugValue(.1f),
                color: Color.white,
                width: (float)(SX)238f,
                textAnchor: Dalvitro.Unity.TTT.UI.Widgets.TextAnchor2.MiddleCenter,
                alignment: Dalvitro.Unity.TTT.UI.Widgets.TextAlignment2.Center,
                overflowX: Dalvitro.Unity.TTT.UI.Widgets.TextOverflowX.Aposiopesis,
                strokeSize: (float)(SX)2.5f);

            // The starting position comes from vm.ArenaSliderValue. Update then syncs the label
            // and texture with it.
            arenaSlider.Changed += OnArenaSliderChanged;
            arenaSlider.Value = vm.ArenaSliderValue;
            Update();
        }

        void OnArenaSliderChanged(float value)
        {
            // Rounds the value so the view model always gets a whole slider position.
            var i = (int)value.Round();
            var id = vm.GetArenaIdFromSliderValue(i);
            // The presenter does nothing if this id equals the last one, so small drags that round
            // to the same position cause no redraw.
            presenter.ArenaChanged(id);
        }

        #endregion
    }
}
