/*
 * Builds and runs a match event description view with a 3D panel model split into left and right
 * overlay groups. The left side holds the player name, match details, a strap label, the bat name,
 * a change-bat button and a rotating bat. The right side holds the opponent name, skill and
 * stamina star rows and a flag, and a nested quick-tips strip hangs off the root group. All
 * displayed values come from the view model. Clicks on change-bat and Next only invoke callbacks
 * supplied at construction, and the caller pushes new values back through UpdateBat, UpdateBatSkin
 * and QuickTips.Update. Parent must be set and LoadResources called before Enable, Disable, the
 * update methods or Dispose, since they use fields LoadResources assigns.
 */
using System;
using Dalvitro.Unity;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Atlases;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Scenes.Match.Views;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.Widget.Sheets.MatchEventDescription
{
    public class MatchEventDescriptionView : IDisposable
    {
        /// <summary>
        /// Grey strip with a title, wrapping tip text and a Next button. The text only changes when
        /// Update is called; the panel itself never chooses a tip.
        /// </summary>
        public class QuickTipsPanel : IDisposable
        {
            private readonly Action requestNewQuickTip;
            private readonly IEventSheetTranslations translations;

            private Dalvitro.Unity.TTT.UI.Widgets.Label label;
            private Dalvitro.Unity.TTT.UI.Widgets.Panel panel;

            public QuickTipsPanel(Action requestNewQuickTip, IEventSheetTranslations translations)
            {
                this.requestNewQuickTip = requestNewQuickTip;
                this.translations = translations;
            }

            public void Dispose()
            {
                panel.DisposeIfNotNull();
            }

            public void LoadResources(IInstance parent)
            {
                // Widgets below are parented to this panel, so it must be created first.
                panel = Dalvitro.Unity.TTT.UI.Widgets.Panel.CreateGrey(new SPoint(-20, 216), 23, 4, parent, "QuickTips");

                var title = Dalvitro.Unity.TTT.UI.Widgets.Label.Create("Title", translations.QuickTips.Text, Styles.TitleSilver,
                    null, (SX)48f,
                    panel, new SPoint(19, 74), null, 2 + Dalvitro.Unity.TTT.UI.Widgets.Label.AddZIndexDebugValue(0.1f), null, null, null, (SX)200f,
                    null, TextAnchor2.MiddleLeft, TextAlignment2.Left, TextOverflowX.Hidden, 11.52f, null, null, (SX)3.072f);

                // Tip text starts 30 scaled units past the title's right edge, so a longer
                // translated title pushes the text right instead of overlapping it. For example, a
                // title at LocalX 100 with width 150 gives labelX 280 if (SX)30f is 30.
                float labelX = title.LocalX + title.Size.Width + (SX)30f;

                // Created empty and kept in a field, because only Update fills it.
                label = Dalvitro.Unity.TTT.UI.Widgets.Label.Create("Text", string.Empty, null, Fonts.BradleyHandBold, (SX)20f,
                    panel, new Point(labelX, (SY)30f), null, 2 + Dalvitro.Unity.TTT.UI.Widgets.Label.AddZIndexDebugValue(0.1f), null, null, null, (SX)410f,
                    null, TextAnchor2.TopLeft, TextAlignment2.Left, TextOverflowX.Wrapped, null, null, null, null, null, null, 0.9f);

                // The Next button is not kept in a field. A click plays the key-press sound and
                // then asks the owner for another tip.
                Dalvitro.Unity.TTT.UI.Widgets.Label.Create("Next", translations.Next.Text, Styles.TitleBlue, null, (SX)48f,
                    panel, new SPoint(799, 111), null, 2 + Dalvitro.Unity.TTT.UI.Widgets.Label.AddZIndexDebugValue(0.1f), null, null, null, (SX)145f,
                    null, TextAnchor2.MiddleCenter, TextAlignment2.Center, TextOverflowX.Hidden, 11.52f, null, null, (SX)3.072f)
                    .MakeClickable(() =>
                    {
                        Effects.KeyPress().Play();
                        requestNewQuickTip();
                    });

                // Asks for the first tip at once so the strip does not stay blank. This must come
                // after label is created, in case the callback calls Update straight away.
                requestNewQuickTip();
            }

            public void Update(QuickTip quickTip)
            {
                // Newlines become spaces so line breaks come only from the label's own wrapping
                // within its 410 width.
                label.Text = quickTip.Text.Replace("\n", " ");
            }
        }

        /// <summary>
        /// Read at load time and again by UpdateBat and UpdateBatSkin, so the caller must change
        /// the model before calling those.
        /// </summary>
        private readonly MatchEventDescriptionViewModel model;
        private readonly Action requestBatChange;
        private readonly IEventSheetTranslations translations;

        /// <summary>
        /// Four graphics each, index i showing model.SkillSprites[i] or model.StaminaSprites[i].
        /// </summary>
        private Dalvitro.Unity.Ui.Orthographic.Graphic[] skillStars;
        private Dalvitro.Unity.Ui.Orthographic.Graphic[] staminaStars;

        private Dalvitro.Unity.TTT.UI.Widgets.Label batName;
        private Dalvitro.Unity.Ui.Orthographic.Graphic flag;
        /// <summary>
        /// Retained in LoadResources and released with ReleaseIfNotNull in Dispose, unlike the
        /// other resources, which are disposed.
        /// </summary>
        private IMaterialis flagMaterial;
        private IInstance instance;
        private IInstance leftPanel;
        /// <summary>
        /// Shared atlas material for the VS graphic, the change-bat button and all star graphics.
        /// </summary>
        private IMaterialis material;
        private IInstance rightPanel;
        private RotatingBat rotatingBat;
        private IInstance panel;

        public MatchEventDescriptionView(
            MatchEventDescriptionViewModel model,
            Action requestBatChange,
            Action requestNewQuickTip,
            IEventSheetTranslations translations)
        {
            this.model = model;
            this.requestBatChange = requestBatChange;
            this.translations = translations;
            // The quick-tips object exists from construction so callers can reach it early, but
            // its widgets are built only in LoadResources.
            this.QuickTips = new QuickTipsPanel(requestNewQuickTip, translations);
        }

        /// <summary>
        /// Used as the parent of the root overlay group, so it must be set before LoadResources.
        /// </summary>
        public IInstance Parent { get; set; }
        public QuickTipsPanel QuickTips { get; private set; }

        public void Disable()
        {
            // Stops the bat animation, then deactivates every transform under the root, including
            // the root itself.
            rotatingBat.Stop();

            foreach (var transform in instance.GameObject.GetComponentsInChildren<Transform>())
            {
                transform.gameObject.SetActive(false);
            }
        }

        public void Dispose()
        {
            // Child graphics and materials are released first, then the side groups and panel, and
            // the root group last.
            skillStars.ForEach(s => s.DisposeIfNotNull());
            staminaStars.ForEach(s => s.DisposeIfNotNull());
            flag.DisposeIfNotNull();
            flagMaterial.ReleaseIfNotNull();
            rotatingBat.DisposeIfNotNull();
            material.DisposeIfNotNull();
            leftPanel.DisposeIfNotNull();
            rightPanel.DisposeIfNotNull();
            panel.DisposeIfNotNull();
            instance.DisposeIfNotNull();
        }

        public void Enable()
        {
            rotatingBat.Start();

            // Passing true includes inactive objects. Without it nothing deactivated by Disable
            // would be found, and Enable could not restore it.
            foreach (var transform in instance.GameObject.GetComponentsInChildren<Transform>(true))
            {
                transform.gameObject.SetActive(true);
            }
        }

        public void LoadResources()
        {
            material = new Materialis(Shaders.AlphaSelfIllumAlphaCombine, Textures.Atlases.PauseScreenEventDetails).Retain();

            instance = new OverlayGroup("MatchEventDescriptionView", null, new Point(-(SX)4f, 0), Parent);
            // Overrides the zero y given to the constructor with an offset from
            // Resolution.SwitchAR.
            instance.LocalY = (SY)Resolution.SwitchAR(15, 30);

            panel = CreatePanel(instance, out leftPanel, out rightPanel);
            // Both side groups share one origin, which is why left-side content uses negative x
            // offsets and right-side content positive ones.
            leftPanel.LocalPosition = (Vector3)new SPoint(372, 0);
            rightPanel.LocalPosition = (Vector3)new SPoint(372, 0);

            // Must exist before CreateOpponentAttributesAndFlag, which reads flagMaterial to build
            // the flag.
            flagMaterial = new Materialis(Shaders.AlphaSelfIllum, Textures.Atlases.Flag(model.FlagNumber)).Retain();

            CreateVs(instance, material);
            // Reads the rightPanel field, so it must follow CreatePanel.
            CreateOpponentAttributesAndFlag(material);
            CreatePlayerName(leftPanel, model.PlayerName);
            CreateMatchDetails(leftPanel, model.MatchDetails);
            CreatePlayerStrap(leftPanel);
            // Kept so UpdateBat can rewrite the text later.
            batName = CreateBatName(leftPanel, model.BatName);
            CreateChangeBat(leftPanel, material, requestBatChange);
            CreateOpponentName(rightPanel, model.OpponentName);

            QuickTips.LoadResources(instance);

            // Placed on the left group next to the bat name and change-bat button.
            rotatingBat = new RotatingBat(model.BatIndex, leftPanel, new SPoint(-293, 122), new SSize(140, 160), skinIndex: model.SkinIndex);
            instance.ForceOffScreenLoad(UnityInstances.Common.GuiCamera);
        }

        public void UpdateBat()
        {
            // Both the label and the bat model are refreshed from the model, which must already
            // hold the new bat.
            batName.Text = model.BatName;
            rotatingBat.Update(model.BatIndex);
        }

        public void UpdateBatSkin()
        {
            rotatingBat.UpdateSkin(model.SkinIndex);
        }

        private static Dalvitro.Unity.TTT.UI.Widgets.Label CreateBatName(IInstance parent, string batName)
        {
            return
                Dalvitro.Unity.TTT.UI.Widgets.Label.Create("BatName", batName, null, Fonts.CooperBlackBt,
                    (SX)34f, parent, new SPoint(-38, 174), null,
                    2 + Dalvitro.Unity.TTT.UI.Widgets.Label.AddZIndexDebugValue(0.1f), null, Color.white, null, (SX)230f, null, TextAnchor2.MiddleCenter,
                    TextAlignment2.Center,
                    TextOverflowX.Hidden, null, null, null, (SX)3.4f);
        }

        private static void CreateChangeBat(IInstance parent, IMaterialis material, Action onClick)
        {
            // Sprite from the same atlas that material was built from.
            Dalvitro.Unity.Ui.Orthographic.Sprite sprite = PauseScreenEventDetailsAtlas.BatSelector;

            Dalvitro.Unity.Ui.Orthographic.Graphic g = Dalvitro.Unity.Ui.Orthographic.Graphic.Create(material.Material, sprite, name: "ChangeBat",
                parent: parent, position: new SPoint(-400, 0));

            // Shrinks the button to 70% of its sprite size.
            g.LocalScale *= 0.7f;

            // A click plays the change-bat sound before invoking the supplied callback.
            g.MakeClickable(() =>
            {
                Effects.ChangeBat().Play();
                onClick();
            });
        }

        private static void CreateMatchDetails(IInstance parent, string text)
        {
            Dalvitro.Unity.TTT.UI.Widgets.Label.Create("MatchDetails", text, null, Fonts.CooperBlackBt, (SX)18f, parent,
                new SPoint(-55, 70), null, 2 + Dalvitro.Unity.TTT.UI.Widgets.Label.AddZIndexDebugValue(0.1f), null, Color.white, null, (SX)320f, null,
                TextAnchor2.TopRight,
                TextAlignment2.Center, TextOverflowX.Wrapped, null, null, null, (SX)1.8f, null, null, null, 0.88f);
        }

        private static void CreateOpponentName(IInstance parent, string name)
        {
            Dalvitro.Unity.TTT.UI.Widgets.Label.Create("OpponentName", name, null, Fonts.CooperBlackBt, (SX)34f, parent,
                new SPoint(38, 55), null, 2 + Dalvitro.Unity.TTT.UI.Widgets.Label.AddZIndexDebugValue(0.1f), null, Color.white, null, (SX)362f, null,
                TextAnchor2.MiddleLeft, TextAlignment2.Left,
                TextOverflowX.Hidden, null, null, null, (SX)3.4f);
        }

        private static IInstance CreatePanel(IInstance parent, out IInstance left, out IInstance right)
        {
            // Sets up the 3D panel model under the root group with a fixed rotation, half scale
            // and a small left shift.
            IInstance panelInstance = Assets.Models.Match.EventDescriptionPanel.Instantiate();
            panelInstance.Parent = parent;
            panelInstance.Rotation = new Vector3(270, 180, 0).ToQuaternion();
            panelInstance.LocalScale = new Vector3((SX)0.5f, (SX)0.5f, (SX)0.5f);
            panelInstance.LocalPosition = new Vector3(-(SX)20f, 0, 0);

            // The model must contain children named exactly LEFT and RIGHT.
            IInstance l = panelInstance.FindChild("LEFT");
            IInstance r = panelInstance.FindChild("RIGHT");

            // Each renderer under LEFT gets the black panel material and each under RIGHT the red
            // one. All are moved to the OrthoGui layer so the mesh sits on the same layer as the
            // overlay widgets.
            l.GameObject.GetComponentsInChildren<Renderer>().ForEach(renderer =>
            {
                renderer.material = BlackPanel.SourceMaterial;
                renderer.gameObject.layer = (int)UnityLayers.OrthoGui;
            });

            r.GameObject.GetComponentsInChildren<Renderer>().ForEach(renderer =>
            {
                renderer.material = RedPanel.SourceMaterial;
                renderer.gameObject.layer = (int)UnityLayers.OrthoGui;
            });

            // The returned left and right groups are new, empty overlay groups under parent, not
            // the model's LEFT and RIGHT children. Those children are only recoloured.
            left = new OverlayGroup("Left", parent: parent);
            right = new OverlayGroup("Right", parent: parent);

            return panelInstance;
        }

        private static void CreatePlayerName(IInstance parent, string name)
        {
            Dalvitro.Unity.TTT.UI.Widgets.Label.Create("PlayerName", name, null, Fonts.CooperBlackBt, (SX)34f, parent,
                new SPoint(-40, 57), null, 2 + Dalvitro.Unity.TTT.UI.Widgets.Label.AddZIndexDebugValue(0.1f), null, Color.white, null, (SX)290f, null,
                TextAnchor2.MiddleCenter, TextAlignment2.Center,
                TextOverflowX.Hidden, null, null, null, (SX)3.4f);
        }

        private void CreatePlayerStrap(IInstance parent)
        {
            Dalvitro.Unity.TTT.UI.Widgets.Label.Create("PlayerStrap", translations.ArmedWith.Text, null, Fonts.CooperBlackBt, (SX)18f, parent, new SPoint(-56, 135), null,
                2 + Dalvitro.Unity.TTT.UI.Widgets.Label.AddZIndexDebugValue(0.1f), null, Color.white, null, (SX)180f, null, TextAnchor2.MiddleCenter,
                TextAlignment2.Center, TextOverflowX.Hidden, null, null, null, (SX)1.8f);
        }

        private static void CreateVs(IInstance parent, IMaterialis material)
        {
            Dalvitro.Unity.Ui.Orthographic.Sprite sprite = PauseScreenEventDetailsAtlas.Vs;

            Dalvitro.Unity.Ui.Orthographic.Graphic.Create(material.Material, sprite, name: "VS",
                position: new SPoint(327, 60), parent: parent);
        }

        private void CreateOpponentAttributesAndFlag(IMaterialis material)
        {
            skillStars = new Dalvitro.Unity.Ui.Orthographic.Graphic[4];

            staminaStars = new Dalvitro.Unity.Ui.Orthographic.Graphic[4];

            // Stars and flag go into this group, so their positions and sizes are scaled by 0.82
            // and then shifted by (-210, 6) within the right group.
            var scaled = new OverlayGroup("ScaledGroup", parent: rightPanel)
            {
                LocalPosition = (Vector3)new SPoint(-210, 6),
                LocalScale = new Vector3(0.82f, 0.82f, 0)
            };

            Dalvitro.Unity.TTT.UI.Widgets.Label.Create("Skill", translations.Skill.Text, null, Fonts.BradleyHandBold, (SX)28f, rightPanel, new SPoint(53, 102), null,
                2 + Dalvitro.Unity.TTT.UI.Widgets.Label.AddZIndexDebugValue(0.1f), null, null, null, (SX)115f, null, TextAnchor2.MiddleRight, TextAlignment2.Left,
                TextOverflowX.Hidden, null, null, null, (SX)1.5f);

            Dalvitro.Unity.TTT.UI.Widgets.Label.Create("Stamina", translations.Stamina.Text, null, Fonts.BradleyHandBold, (SX)28f, rightPanel, new SPoint(53, 128), null,
                2 + Dalvitro.Unity.TTT.UI.Widgets.Label.AddZIndexDebugValue(0.1f), null, null, null, (SX)115f, null, TextAnchor2.MiddleRight, TextAlignment2.Left,
                TextOverflowX.Hidden, null, null, null, (SX)1.5f);

            // The model's SkillSprites and StaminaSprites need at least four entries each, or
            // indexing throws.
            for (int i = 0; i < 4; i++)
            {
                // x steps by 36 per star: 468, 504, 540, 576. Skill stars sit at y 96 and stamina
                // stars at y 128.
                skillStars[i] = Dalvitro.Unity.Ui.Orthographic.Graphic.Create(material.Material,
                    model.SkillSprites[i], name: "SkillStar" + i, parent: scaled, position: new SPoint((468 + (i * 36)), 96));

                staminaStars[i] = Dalvitro.Unity.Ui.Orthographic.Graphic.Create(material.Material,
                    model.StaminaSprites[i], name: "StaminaStar" + i, parent: scaled, position: new SPoint((468 + (i * 36)), 128));
            }

            // The flag sits at x 636, to the right of the last star at 576, on the skill row's y
            // of 96, drawn with its own flag material.
            flag = Dalvitro.Unity.Ui.Orthographic.Graphic.Create(flagMaterial.Material, FlagAtlas.Flag, name: "Flag", position: new SPoint(636, 96), parent: scaled, alpha: 0.898f);
        }
    }
}
