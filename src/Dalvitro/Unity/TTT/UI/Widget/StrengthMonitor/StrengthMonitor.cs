/*
 * Shows a connection-strength icon that slides between startPosition and endPosition, polls a
 * normalised strength value and lights zero to four bars from it. Display starts the polling and
 * slides the icon in, while Hide stops the polling and slides it back. Expand and Contract shift
 * it sideways by expandWidth, and FadeIn and FadeOut change its alpha. When strength reaches zero,
 * the nested Flasher makes the antenna blink red and white until strength returns. The model and
 * material are tied to the given disposer, and the flasher is tied to the monitor itself.
 */
using System;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.Widget.StrengthMonitor
{
    using Strength = Int32;
    using Float = Single;
    public class StrengthMonitor : YObject
    {
        public StrengthMonitor(IDisposer disposer, IInstance parent, Func<Float> getStrength, Point startPosition, Point endPosition, Float expandWidth=0)
            : base(disposer)
        {
            this.getStrength = getStrength;
            this.startPosition = startPosition;
            this.endPosition = endPosition;
            this.expandWidth = expandWidth;

            geometry = Assets.Models.ConnectionStrength.Instantiate(startPosition, layer: UnityLayers.OrthoGui,
                              parent: parent, scale: new Vector3((SX)0.5f, (SY)0.5f, 1), name: "StrengthMonitor").DisposeWith(disposer);
            geometry.SetLocalRotationZ(180);

            var materialis = new Materialis(Shaders.AlphaSelfIllumAlphaCombine, Textures.ConnectionStrength).Retain().DisposeWith(disposer);

            // Children bar_1 to bar_4 are stored at indices 0 to 3, so bars[i] stands for strength
            // i + 1.
            bars = new IInstance[4];
            for (int i = 0; i < bars.Length; i++)
            {
                bars[i] = geometry.FindChild("bar_{0}".Fill(i + 1));
                bars[i].AddMaterial(materialis);
            }

            var antenna = geometry.FindChild("antenna").AddMaterial(materialis);
            geometry.FindChild("empty").AddMaterial(materialis);

            // Passing this as the disposer ties the flasher's lifetime to the monitor.
            flasher = new Flasher(this, antenna);
        }
        readonly IInstance geometry;

        readonly Point startPosition;
        readonly Point endPosition;
        readonly Float expandWidth;
        readonly IInstance[] bars;
        readonly Func<Float> getStrength;
        readonly Flasher flasher;
        Int32 count = 0;
        Strength? currStrength = null;
        /// <summary>
        /// visible guards Display, Hide and Restore, and expanded guards Expand and Contract, so
        /// repeated calls start no new tween.
        /// </summary>
        bool visible = false;
        bool expanded = false;

        public void Contract()
        {
            if (!expanded)
                return;

            expanded = false;
            geometry.MoveTo(x: endPosition.x, time: 0.5f, easeType: iTween.EaseType.linear);
        }

        public void Display()
        {
            if (visible)
                return;

            // Only Display subscribes to per-frame updates; Restore slides the icon back in
            // without doing so.
            SubscribeToUpdate();
            visible = true;
            geometry.MoveTo(time: 0.5f, easeType: iTween.EaseType.linear, position: endPosition);
        }

        public void Expand()
        {
            if (expanded)
                return;

            expanded = true;
            geometry.MoveTo(x: endPosition.x + expandWidth, time: 0.5f, easeType: iTween.EaseType.linear);
        }

        public void FadeIn(Float time)
        {
            geometry.StopAllTweens();
            geometry.FadeTo(alpha: 1, time: time, easeType: iTween.EaseType.linear, onComplete: () => visible = true);
        }

        public void FadeOut(Float time)
        {
            // Fading out clears visible without unsubscribing, so polling continues and a later
            // Display or Restore is no longer ignored.
            visible = false;
            geometry.StopAllTweens();
            geometry.FadeTo(alpha: 0, time: time, easeType: iTween.EaseType.linear);
        }

        public void Hide()
        {
            if (!visible)
                return;

            UnsubscribeFromUpdate();
            visible = false;
            geometry.StopAllTweens();
            geometry.MoveTo(time: 0.5f, easeType: iTween.EaseType.linear, position: startPosition);
        }

        public void Restore()
        {
            if (visible)
                return;

            visible = true;
            geometry.MoveTo(time: 0.5f, easeType: iTween.EaseType.linear, position: endPosition);
        }

        private const uint strengthBars = 4;

        protected override void OnUpdate()
        {
            // Polls only on every 90th update: count runs from 1 to 90, the poll happens at 90,
            // and count is then reset to 0.
            if (++count % 90 != 0)
                return;

            Strength strength = Denormalise(getStrength());
            // currStrength starts as null, so the first poll always applies a value; later polls
            // act only when the value changes.
            if (strength != currStrength)
            {
                UpdateStrength(strength);
            }
            count = 0;
        }

        /// <summary>
        /// Maps 0..1 onto bar counts with uneven thresholds: for example, 0.1 gives 0, 0.5 gives 2
        /// and 0.95 gives 4.
        /// </summary>
        private Strength Denormalise(Float strength)
        {
            if (strength < 0.15f) return 0;
            if (strength < 0.40f) return 1;
            if (strength < 0.70f) return 2;
            if (strength < 0.90f) return 3;
            return 4;
        }

        private void UpdateBar(int strength)
        {
            bool ignore = false;
            // Walks from the top bar down. Once it reaches the bar for the current strength, that
            // bar and every bar below it are enabled. For strength 2, bars[3] and bars[2] are
            // disabled and bars[1] and bars[0] are enabled; strength 0 never sets the flag, so all
            // four are disabled.
            for (int i = bars.Length - 1; i >= 0; --i)
            {
                if (i + 1 == strength)
                    ignore = true;

                if (ignore)
                    bars[i].Enable(0);
                else
                    bars[i].Disable(0);
            }
        }

        private void UpdateStrength(Strength strength)
        {
            // Zero strength starts the antenna blinking; any other value restores the antenna's
            // normal material.
            if (strength == 0)
                flasher.Flash();
            else
                flasher.Stop();

            UpdateBar(strength);
            this.currStrength = strength;
        }

        private class Flasher : YObject
        {
            public Flasher(IDisposer disposer, IInstance instance) : base(disposer)
            {
                this.instance = instance;
                // Keeps the shared material for Stop to restore. The flash copy reuses its texture
                // under a colour-combine shader.
                originalMaterial = instance.GameObject.GetComponent<Renderer>().sharedMaterial;
                flashMaterial = new Material(Shaders.AlphaSelfIllumColourCombine);
                flashMaterial.mainTexture = originalMaterial.mainTexture;
            }

            readonly IInstance instance;
            readonly Material flashMaterial;
            readonly Material originalMaterial;
            int count = 0;

            public void Flash()
            {
                instance.GameObject.GetComponent<Renderer>().material = flashMaterial;
                SubscribeToUpdate();
            }

            public void Stop()
            {
                UnsubscribeFromUpdate();
                instance.GameObject.GetComponent<Renderer>().material = originalMaterial;
            }

            protected override void OnUpdate()
            {
                // Toggles every 30 updates: counts 0 to 29 give (1,0,0), which is red, counts 30
                // to 59 give white, and so on.
                int x = (count++ / 30) % 2;
                flashMaterial.SetColor("_Color", new Color(1f, x, x));
            }
        }
    }
}
