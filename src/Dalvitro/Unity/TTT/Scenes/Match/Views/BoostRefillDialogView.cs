/*
 * Builds and runs a modal overlay that shows a boost dome whose coloured fill animates up from a
 * starting level, over a full-screen black layer. The constructor builds every piece once: three
 * retained materials, the panel, background, label and dome, all parented to one OverlayGroup that
 * starts at x equal to the screen width. Display fades the black layer to 0.6, centres the group
 * and, after 0.2 seconds, starts the fill animation. AnimateOutAndDispose slides the group off the
 * bottom and then tears everything down. Dispose does the same teardown at once, unless an
 * animated exit has already claimed it.
 */
using System;
using System.Collections;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Core;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.Scenes.Match.Views {
    public class BoostRefillDialogView : IDisposable
    {
        /// <summary>
        /// Depth of the full-screen black layer; panel (11), background (12.1), label (13) and dome
        /// parts (13.1 to 13.4) all use larger values.
        /// </summary>
        const float Z = 10;

        readonly IInstance background;
        readonly IInstance boostLabel;
        readonly IInstance circle;
        readonly IInstance dome;
        readonly IMaterialis fillMaterial;

        readonly IMaterialis bgMaterial;
        readonly OverlayGroup instance;
        /// <summary>
        /// Starting fill value; AnimateValueToLevel passes it to ValueTo and uses it to derive the
        /// animation time.
        /// </summary>
        readonly float level;
        readonly IMaterialis material;
        readonly Graphic opacityLayer;
        readonly Panel panel;
        /// <summary>
        /// Set when AnimateOutAndDispose starts, so that a later Dispose call does not tear down
        /// objects the exit tween still moves; the tween's completion then disposes them.
        /// </summary>
        bool disposePending;

        public static BoostRefillDialogView Create(float level, IInstance parent = null)
        {
            return new BoostRefillDialogView(level, parent);
        }

        static IInstance CreateBackground(IInstance parent, IMaterialis materialis)
        {
            return Graphic.Create(materialis.Material, BoostRefillDialogAtlas.Picture,
                null, "Background", new SPoint(8.5f, 12), null, 12.1f, parent: parent);
        }

        static IInstance CreateBoostLabel(IInstance parent, IMaterialis material)
        {
            return Graphic.Create(material.Material, new SSize(176, 66), null, "Text", new SPoint(448, 139),
                new SPoint(0, 0), null, false, 13, parent: parent);
        }

        /// <summary>
        /// Instantiates the dome model and returns its root, handing back the CIRCLE child through
        /// circle so AnimateValueToLevel can recolour that mesh later; the BASE and OUTLINE
        /// children share the plain material, and only CIRCLE gets the colour-override fill
        /// material.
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

            // Orders the three meshes in depth: base 13.1, circle 13.2, outline 13.4.
            baseInstance.Z = 13.1f;
            circle.Z = 13.2f;
            outline.Z = 13.4f;

            baseInstance.AddMaterial(material);
            circle.AddMaterial(fillMaterial);
            outline.AddMaterial(material);

            // Sets the fill's starting look before any animation, using the same offset formula
            // and graded colour that the animation callback applies.
            var yOffset = GetYOffset(level);
            fillMaterial.Material.mainTextureOffset = new Vector2(0, yOffset);
            fillMaterial.Material.SetColor("_Color", level.GetGradedColour());

            var scale = Resolution.Switch(0.5f, 0.5f, 1f);
            instance.LocalScale = new Vector3(scale, scale, scale);
            instance.LocalPosition = new Vector3((SX)612, (SY)233, 13);
            // Turns the model 180 degrees about the z axis.
            instance.Rotation = new Vector3(0, 0, 180).ToQuaternion();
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
            return Panel.CreateBlack(new SPoint(0, 0), 22, 13, parent, "Panel", 11);
        }

        /// <summary>
        /// Maps a fill value to a vertical texture offset through UnitScaleToRange with bounds
        /// 0.998 and 0.94; creation and animation both call it, so the static and animated fill
        /// agree.
        /// </summary>
        static float GetYOffset(float u)
        {
            return u.UnitScaleToRange(0.998f, 0.94f);
        }

        /// <summary>
        /// Materials are retained before any widget uses them and released once each in OnDispose;
        /// the panel must exist before the group's Size is copied from it.
        /// </summary>
        BoostRefillDialogView(float level, IInstance parent = null)
        {
            this.level = level;
            instance = new OverlayGroup("BoostRefillDialog", new Size(), Point.zero, parent);
            material = new Materialis(Assets.Shaders.AlphaSelfIllumAlphaCombine,
                Assets.Textures.Atlases.BoostRefillAtlas).Retain();
            fillMaterial = new Materialis(Assets.Shaders.AlphaSelfIllumColourOverride,
                Assets.Textures.Atlases.BoostRefillAtlas).Retain();
            bgMaterial = new Materialis(Assets.Shaders.AlphaSelfIllumAlphaCombine, Assets.Textures.Atlases.BoostRefillDialogAtlas).Retain();
            opacityLayer = CreateOpacityLayer();
            panel = CreatePanel(instance);
            background = CreateBackground(instance, bgMaterial);
            boostLabel = CreateBoostLabel(instance, material);
            dome = CreateDome(instance, level, material, fillMaterial, out circle);

            // Starts the group at x equal to the screen width, from where Display moves it to the
            // horizontal centre.
            instance.X = YScreen.width;
            instance.Y = (PY)90;
            instance.Size = new Size(panel.Size.Width, panel.Size.Height);
        }

        /// <summary>
        /// Coroutine: waits 0.2 s, fades the black layer out over 0.3 s and moves the group off the
        /// bottom after a 0.4 s delay; only when that move ends does it dispose everything and call
        /// onComplete, which is called without a null check.
        /// </summary>
        public IEnumerator AnimateOutAndDispose(Action onComplete)
        {
            disposePending = true;
            yield return new WaitForSeconds(0.2f);

            opacityLayer.FadeTo(0, time: 0.3f);
            instance.MoveOffScreenBot(easeType: iTween.EaseType.linear, delay: 0.4f, onComplete: () =>
            {
                OnDispose();
                onComplete();
            });
            Sfx.Effects.OptionsOverlayClose().Play();
        }

        /// <summary>
        /// Coroutine: the fade and slide run as tweens, and the fill animation starts 0.2 s in,
        /// while the 0.5 s slide is still moving.
        /// </summary>
        public IEnumerator Display(Action onComplete = null)
        {
            opacityLayer.FadeTo(0.6f, time: 0.3f);
            instance.CentreHorizontallyOnScreen(easeType: iTween.EaseType.easeInOutQuad, time: 0.5f);
            Sfx.Effects.OptionsOverlayOpen().Play();

            yield return new WaitForSeconds(0.2f);
            AnimateValueToLevel(onComplete);
        }

        /// <summary>
        /// Skips teardown once AnimateOutAndDispose has begun, leaving the exit tween's completion
        /// to run OnDispose.
        /// </summary>
        public void Dispose()
        {
            if (disposePending)
                return;

            OnDispose();
        }

        /// <summary>
        /// If circle is null this returns without calling onComplete.
        /// </summary>
        void AnimateValueToLevel(Action onComplete)
        {
            if (circle == null)
                return;

            // Lower starting levels animate longer: level 0.2 gives (1 − 0.2)/0.8 = 1 s, and level
            // 0.6 gives 0.5 s.
            var time = (1f - level)/0.8f;
            var effect = Sfx.Effects.BoostRefill();
            effect.Play();

            // Each step reads the circle renderer's shared material and applies the stepped
            // value's offset and graded colour to it.
            circle.ValueTo(level, 1, (i, v)=> {
                                            var m = circle.GameObject.GetComponent<Renderer>().sharedMaterial;
                                            var yOffset = GetYOffset(v);
                                            m.mainTextureOffset = new Vector2(0, yOffset);
                                            m.SetColor("_Color", v.GetGradedColour());
            }, () =>
            {
                // Stops and disposes the looping boost sound before handing control back through
                // the optional callback.
                effect.Stop();
                effect.DisposeIfNotNull();
                onComplete.InvokeIfNotNull();
            }, time: time);
        }

        /// <summary>
        /// Children are disposed before the OverlayGroup that parents them, and the materials are
        /// released only after every object that uses them is gone.
        /// </summary>
        void OnDispose()
        {
            background.DisposeIfNotNull();
            boostLabel.DisposeIfNotNull();
            circle.DisposeIfNotNull();
            dome.DisposeIfNotNull();
            instance.DisposeIfNotNull();
            opacityLayer.DisposeIfNotNull();
            panel.DisposeIfNotNull();
            bgMaterial.ReleaseIfNotNull();
            fillMaterial.ReleaseIfNotNull();
            material.ReleaseIfNotNull();
        }
    }
}
