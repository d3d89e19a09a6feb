/*
 * Shows a modal overlay telling the player that no boost is left, with a static dome at the given
 * level, a numeric label, two lines of text and a separate continue panel over a full-screen black
 * layer. The public constructor builds all pieces and places the group at x equal to the screen
 * width. Display fades the black layer in, centres the group and, once the 0.5 s slide has
 * finished, animates the continue panel in. AnimateOutAndDispose animates the continue panel out,
 * slides the group off the bottom and then disposes everything. Unlike the refill dialog, the fill
 * never animates and the background uses the same atlas material as the label.
 */
using System;
using System.Collections;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Core;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.Scenes.Match.Views {
    public class BoostUnavailableDialogView : IDisposable
    {
        const float Z = 10;

        readonly OverlayGroup instance;

        readonly IInstance background;
        readonly IInstance boostLabel;
        /// <summary>
        /// Created with no parent, so it is not moved by the group's slides; it gets the black
        /// layer's depth and is animated in and out on its own.
        /// </summary>
        readonly ClearPanel continuePanel;
        readonly IInstance circle;
        readonly IInstance dome;
        readonly IMaterialis fillMaterial;
        readonly IMaterialis material;
        readonly Graphic opacityLayer;
        readonly Panel panel;

        /// <summary>
        /// Once the exit coroutine sets this, Dispose becomes a no-op and cleanup waits for the
        /// slide-off tween to finish.
        /// </summary>
        bool disposePending;

        /// <summary>
        /// Uses an explicit size and a source offset within the shared boost atlas, rather than a
        /// dedicated dialog atlas.
        /// </summary>
        static IInstance CreateBackground(IInstance parent, IMaterialis material)
        {
            return Graphic.Create(material.Material, new SSize(512, 362), null, "Background",  new SPoint(6, 11), new SPoint(0, 149),
                null, false, 12.1f, parent: parent);
        }

        static IInstance CreateBoostLabel(IInstance parent, IMaterialis material)
        {
            return Graphic.Create(material.Material, new SSize(176, 66), null, "Text", new SPoint(300, 68),
                new SPoint(0, 0), null, false, 13, parent: parent);
        }

        /// <summary>
        /// Builds the same dome as BoostRefillDialogView.CreateDome, at a different position, and
        /// also adds the amount label; the fill stays at the level it is given.
        /// </summary>
        static IInstance CreateDome(IInstance parent, float level, IMaterialis material, IMaterialis fillMaterial,
            out IInstance circle)
        {
            var instance = Assets.Models.Match.BoostRefill.Instantiate(layer: UnityLayers.OrthoGui, name: "Dome",
                parent: parent);
            circle = instance.FindChild("CIRCLE");
            var baseInstance = instance.FindChild("BASE");
            var outline = instance.FindChild("OUTLINE");
            baseInstance.Layer = UnityLayers.OrthoGui;
            circle.Layer = UnityLayers.OrthoGui;
            outline.Layer = UnityLayers.OrthoGui;

            baseInstance.Z = 13.1f;
            circle.Z = 13.2f;
            outline.Z = 13.4f;

            baseInstance.AddMaterial(material);
            circle.AddMaterial(fillMaterial);
            outline.AddMaterial(material);

            var yOffset = GetYOffset(level);
            fillMaterial.Material.mainTextureOffset = new Vector2(0, yOffset);
            fillMaterial.Material.SetColor("_Color", level.GetGradedColour());

            var scale = Resolution.Switch(0.5f, 0.5f, 1f);
            instance.LocalScale = new Vector3(scale, scale, scale);
            instance.LocalPosition = new Vector3((SX)460, (SX)162, 13);
            instance.Rotation = new Vector3(0, 0, 180).ToQuaternion();

            // The amount label always shows "0" and sits 0.1 below the outline's depth; it is
            // parented to the group but not kept in a field.
            Label.Create("AmountLabel", "0", font: Assets.Fonts.CooperBlackBt, fontSize: (SX)40,
                parent: parent, position: new SPoint(522, 93), zindex: outline.Z - 0.1f + Label.AddZIndexDebugValue(0.1f),
                textAnchor: TextAnchor2.MiddleCenter,
                alignment: TextAlignment2.Center,
                overflowX: TextOverflowX.ScaledThenHidden,
                width: (SX)75, 
                strokeSize: (SX)4, leading: 0.9f
            );

            return instance;
        }

        static Graphic CreateOpacityLayer()
        {
            return Graphic.Create(Graphic.StandardMaterial(ProceduralAssets.Textures.SolidBlack,
                Assets.Shaders.AlphaSelfIllumAlphaCombine),
                new Size(YScreen.width, YScreen.height), UnityLayers.OrthoGui, "OpacityLayer", new Point(0, 0),
                null, null, false, Z, null, 0);
        }

        static Panel CreatePanel(IInstance parent)
        {
            // Integer division: 512/28 gives 18 and 384/32 gives 12.
            return Panel.CreateBlack(new SPoint(0, 0), 512/28, 384/32, parent, "Panel", 11);

        }

        /// <summary>
        /// The first label always shows the same translated text; the second shows the caller's
        /// message, just below and a little further left.
        /// </summary>
        static void CreateTextLabel(IInstance parent, string message)
        {
            Label.Create("TextLabel1",
                TempTranslationsProvider.Get("BoostUnavailableDialogController.ItsAllGone"),
                font: Assets.Fonts.BradleyHandBold, fontSize: (SX)28, parent: parent, position: new SPoint(242, 176),
                zindex: 13 + Label.AddZIndexDebugValue(0.1f), width: (SX)385, leading: 0.8f);
            Label.Create("TextLabel2",
                message,
                font: Assets.Fonts.BradleyHandBold, fontSize: (SX)28, parent: parent, position: new SPoint(230, 228),
                zindex: 13 + Label.AddZIndexDebugValue(0.1f), width: (SX)395.5f,
                leading: 0.8f);
        }

        static float GetYOffset(float u)
        {
            return u.UnitScaleToRange(0.998f, 0.94f);
        }

        /// <summary>
        /// The continue panel is created first, before any material is retained, and does not join
        /// the group.
        /// </summary>
        public BoostUnavailableDialogView(float level, string message, Action onContinueRequested)
        {
            continuePanel = ClearPanel.CreateContinue(onContinueRequested);
            continuePanel.Z = Z;
            instance = new OverlayGroup("BoostRefillDialog", new Size(), Point.zero);
            material = new Materialis(Assets.Shaders.AlphaSelfIllumAlphaCombine,
                Assets.Textures.Atlases.BoostRefillAtlas).Retain();
            fillMaterial = new Materialis(Assets.Shaders.AlphaSelfIllumColourOverride,
                Assets.Textures.Atlases.BoostRefillAtlas).Retain();
            opacityLayer = CreateOpacityLayer();
            panel = CreatePanel(instance);
            background = CreateBackground(instance, material);
            boostLabel = CreateBoostLabel(instance, material);
            dome = CreateDome(instance, level, material, fillMaterial, out circle);
            CreateTextLabel(instance, message);

            instance.X = YScreen.width;
            instance.Y = (PY)90;
            instance.Size = new Size(panel.Size.Width, panel.Size.Height);
        }

        /// <summary>
        /// Coroutine: the wait is set by the caller here, and the continue panel's exit starts
        /// together with the black layer's fade, before the group slides away; onComplete runs only
        /// after disposal.
        /// </summary>
        public IEnumerator AnimateOutAndDispose(float delay, Action onComplete)
        {
            disposePending = true;
            yield return new WaitForSeconds(delay);

            opacityLayer.FadeTo(0, time: 0.3f);
            OnAnimateOut();
            instance.MoveOffScreenBot(easeType: iTween.EaseType.linear, delay: 0.4f, onComplete: () =>
            {
                OnDispose();
                onComplete();
            });
            Sfx.Effects.OptionsOverlayClose().Play();
        }

        public IEnumerator Display(Action onComplete = null)
        {
            opacityLayer.FadeTo(0.6f, time: 0.3f);
            instance.CentreHorizontallyOnScreen(easeType: iTween.EaseType.easeInOutQuad, time: 0.5f);
            Sfx.Effects.OptionsOverlayOpen().Play();
            // Waits for the full 0.5 s centring slide, so the continue panel appears only once the
            // dialog is in place.
            yield return new WaitForSeconds(0.5f);
            // A null callback is replaced with an empty one, so OnDisplayed can invoke it
            // directly.
            OnDisplayed(onComplete ?? (()=> { }));
        }

        /// <summary>
        /// Skips teardown once an animated exit is pending, leaving the exit tween's completion to
        /// run OnDispose.
        /// </summary>
        public void Dispose()
        {
            if (disposePending)
                return;

            OnDispose();
        }

        void OnAnimateOut()
        {
            continuePanel.AnimateOut(0, 0.4f);
        }

        /// <summary>
        /// onComplete runs at once, without waiting for the 0.4 s continue animation to finish.
        /// </summary>
        void OnDisplayed(Action onComplete)
        {
            continuePanel.AnimateIn(0, 0.4f);
            onComplete();
        }

        /// <summary>
        /// The unparented continue panel is disposed first; children come before their
        /// OverlayGroup, and the two retained materials are released last.
        /// </summary>
        void OnDispose()
        {
            continuePanel.DisposeIfNotNull();
            background.DisposeIfNotNull();
            boostLabel.DisposeIfNotNull();
            circle.DisposeIfNotNull();
            dome.DisposeIfNotNull();
            instance.DisposeIfNotNull();
            opacityLayer.DisposeIfNotNull();
            panel.DisposeIfNotNull();
            fillMaterial.ReleaseIfNotNull();
            material.ReleaseIfNotNull();
        }
    }
}
