/*
 * Shows a countdown as a circular fill model with a digits label, advanced each frame once
 * started. The constructor builds the model, a private fill material and the label. Start hooks
 * DoUpdate onto Context.Eventing.Update, which adds frame time to elapsed and calls UpdateTime to
 * rotate and recolour the left fill and refresh the digits. When elapsed reaches targetTime it
 * unhooks itself, shows "0" and calls onComplete. After disposal, every public method and DoUpdate
 * only log a warning.
 */
using System;
using UnityEngine;
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.UI.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
    public class CountdownTimer : Instance
    {
        readonly IInstance blL;
        readonly Label digitsLabel;
        readonly IInstance fillL;
        readonly Material fillMaterial;
        readonly IInstance fillR;
        readonly Vector3 initialLabelScale;
        readonly IInstance model;
        readonly string name;
        readonly bool redToGreen;
        bool disposed;
        /// <summary>
        /// Degrees of fill removed per second, 360 / targetTime, so a 60 second timer turns 6
        /// degrees a second.
        /// </summary>
        float dps;
        float elapsed;
        protected Action onComplete;
        bool running;
        /// <summary>
        /// Set once the fill has passed the halfway point and the right half has been hidden;
        /// cleared by Reset.
        /// </summary>
        bool swapped;
        int targetTime;
        string text;


        /// <summary>
        /// Instantiates the timer model flipped 180 degrees about z and puts every child transform
        /// on the OrthoGui layer. It hands back the left background and both fill halves, which the
        /// timer drives later. The backgrounds and cover share the atlas material, while the fills
        /// get the per-timer fill material.
        /// </summary>
        static IInstance Create
            (string name, float scale, Material fillMaterial,
             out IInstance bgL, out IInstance fillL, out IInstance fillR)
        {
            var i = Assets.Models.Career.Timer.Instantiate (null, null, null, null, name) as IInstance;
            i.LocalScale = new Vector3 (scale, scale, 1);
            i.Rotation = new Vector3 (0, 0, 180).ToQuaternion ();
            i.GameObject.GetComponentsInChildren<Transform> ().ForEach (t => t.gameObject.layer = (int)UnityLayers.OrthoGui);

            bgL = i.FindChild ("backgroundLeft");
            fillL = i.FindChild ("blueFillLeft");
            fillR = i.FindChild ("blueFillRight");

            var mb = Materials.OverlayScorerAtlas;
            bgL.AddMaterial (mb);
            i.AddMaterial (mb, "backgroundRight");
            i.AddMaterial (mb, "cover");

            fillL.AddMaterial (fillMaterial);
            fillR.AddMaterial (fillMaterial);

            return i;
        }


        static Label CreateLabel (IInstance parent, string text)
        {
            return Label.Create
                ("Digits", text, null, Assets.Fonts.CooperBlackBt, (float) (SX) 40f, parent, leading: 3.5f,
                 width: (float) (SX) 80f, textAnchor: TextAnchor2.MiddleCenter,
                 alignment: TextAlignment2.Center, overflowX: TextOverflowX.ScaledThenHidden,
                 strokeSize: (float) (SX) 3f);
        }

        public CountdownTimer (int targetTime, Action complete = null, bool redToGreen = false, string name = "Timer")
        {
            this.targetTime = targetTime;
            this.redToGreen = redToGreen;
            this.name = name;
            onComplete = complete;

            // A per-instance copy, so SetColor on it recolours only this timer and not the shared
            // atlas material.
            fillMaterial = new Material (Materials.OverlayScorerAtlas);
            fillMaterial.shader = Assets.Shaders.AlphaSelfIllumColourOverride;
            SetColourForRotation (360);

            var scale = Resolution.Switch (0.5f, 0.5f, 1f);
            model = Create (name, scale, fillMaterial,
                     out blL, out fillL, out fillR);
            GameObject = model.GameObject;

            text = targetTime.ToString ();
            digitsLabel = CreateLabel (model, text);
            initialLabelScale = digitsLabel.LocalScale;
            // A single-digit target such as 5 starts with its label enlarged by 1.2.
            AdjustLabelScaleForSingleDigit ();

            dps = 360f / targetTime;
        }


        public void AddTime (int t)
        {
            if (disposed)
            {
                M.LogWarning ("Trying to AddTime to a disposed instance of Timer: " + name);
                return;
            }

            UpdateTargetTime (targetTime + t);
        }


        public void Reset ()
        {
            if (disposed)
            {
                M.LogWarning ("Trying to Reset a disposed instance of Timer: " + name);
                return;
            }

            swapped = false;
            fillR.Enable(0);
            blL.LocalZ = 0;
            digitsLabel.LocalScale = initialLabelScale;
            elapsed = 0;
            UpdateTime ();
        }


        public void SetTime (int t)
        {
            if (disposed)
            {
                M.LogWarning ("Trying to SetTime on a disposed instance of Timer: " + name);
                return;
            }

            UpdateTargetTime (t);
        }


        public void Start ()
        {
            if (disposed)
            {
                M.LogWarning ("Trying to Start a disposed instance of Timer: " + name);
                return;
            }

            // Guard against hooking DoUpdate twice, which would make the timer run at double
            // speed.
            if (running) return;
            running = true;
            Context.Eventing.Update += DoUpdate;
        }


        public virtual void Stop ()
        {
            if (disposed)
            {
                M.LogWarning ("Trying to Stop a disposed instance of Timer: " + name);
                return;
            }

            if (!running) return;
            running = false;
            Context.Eventing.Update -= DoUpdate;
        }


        void AdjustLabelScaleForSingleDigit ()
        {
            // Comparing against the initial scale lets the 1.2 enlargement apply only once, not
            // compound on each update.
            if (text.Length == 1 && digitsLabel.LocalScale == initialLabelScale)
                digitsLabel.LocalScale *= 1.2f;
        }


        void DoUpdate ()
        {
            if (disposed)
            {
                M.LogWarning ("Trying to run DoUpdate on a disposed instance of Timer: " + name);
                return;
            }

            elapsed += Time.deltaTime;

            UpdateTime ();
            // Completion happens on the first frame where elapsed reaches or passes targetTime;
            // the label is then set to "0" directly.
            if (elapsed < targetTime) return;

            Context.Eventing.Update -= DoUpdate;
            running = false;

            digitsLabel.Text = "0";
            onComplete.InvokeIfNotNull ();
        }


        void SetColourForRotation (float z)
        {
            // A full circle (z 360) gives frac 1: rgb 0, r 0.1, g 1, b 0.7, so the default order
            // gives (0.1, 0.7, 0). A frac of 0.25 gives r 1.1, b 0.2, a red tone. redToGreen swaps
            // the red and green channels.
            var frac = (z / 360).UnitScaleToRange (0f, 1.4f);
            float rgb = frac > .5f ? 1 - 2 * (frac - 0.5f)         : 1;
            float r = rgb + 0.1f;
            float g = frac > .5f ? 1           : 2 * frac;
            float b = g - 0.3f;

            if (redToGreen) fillMaterial.SetColor ("_Color", new Color (b, r, 0));
            else            fillMaterial.SetColor ("_Color", new Color (r, b, 0));
        }


        void UpdateDigitsLabel ()
        {
            // Remaining time is rounded up, so with target 10 and elapsed 8.3 the remainder 1.7
            // shows as "2".
            var strVal = (targetTime - elapsed).RoundUp ().ToString ();
            if (strVal == text) return;

            digitsLabel.Text = text = strVal;
            AdjustLabelScaleForSingleDigit ();
        }


        void UpdateTime ()
        {
            // The fill angle falls from 360 to 0; with a 60 second target and 15 seconds elapsed
            // it is 360 - 90 = 270.
            var rot = (360 - elapsed * dps).Floor();
            // A zero targetTime makes dps infinite, and 0 times infinity is NaN, so the angle
            // falls back to 0.
            if (float.IsNaN(rot)) rot = 0;
            fillL.SetLocalRotationZ (rot);
            SetColourForRotation (rot);
            UpdateDigitsLabel ();

            // Once half the time has gone (angle 180 or less), the right fill is hidden and the
            // left background is pushed to z 3. This happens only once until Reset.
            if (swapped || rot > 180) return;
            swapped = true;
            fillR.Disable (0);
            blL.LocalZ = 3;
        }


        void UpdateTargetTime (int t)
        {
            targetTime = t;
            dps        = 360f / targetTime;
            var e      = elapsed;
            // Reset redraws with elapsed at zero. The saved elapsed is restored afterwards, so the
            // new target is measured from the time already run, and the next DoUpdate draws it.
            Reset ();
            elapsed = e;
        }


        protected override void OnDispose ()
        {
            // Set first so that any later call only warns. The handler is removed even if the
            // timer is not running, because removing an absent delegate from an event has no
            // effect.
            disposed = true;
            Context.Eventing.Update -= DoUpdate;

            blL.DisposeIfNotNull ();
            fillR.DisposeIfNotNull ();
            fillL.DisposeIfNotNull ();
            model.DisposeIfNotNull ();

            base.OnDispose ();
        }
    }
}
