/*
 * Animates the alpha of a material's colour towards a target over a given time. Play records the
 * starting colour and a per-second step. Tick is subscribed to TimeLoop's Update from construction
 * until Dispose; each frame it advances the alpha and fires onComplete once the target is reached.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class MaterialColorTweener : IDisposable
    {
        private readonly Material material;
        private readonly string tag;
        private bool play;
        private float remainder;
        private float startColour;
        private bool isPos;
        private float step;
        private Color startingColor;
        private Action onComplete;

        public MaterialColorTweener(Material material, string tag ="")
        {
            this.material = material;
            this.tag = tag;
            TimeLoop.Instance.Update += Tick;
        }

        public void Dispose()
        {
            TimeLoop.Instance.Update -= Tick;
        }

        public void Play(float timeToPlay, float target, float? start = null, Action onComplete = null)
        {
            play = true;
            // remainder holds the target alpha, not an amount left.
            this.remainder = target;
            this.onComplete = onComplete;
            startingColor = material.color;
            startColour = start ?? startingColor.a;

            var diff = target - startColour;
            isPos = diff > 0;
            // e.g. start 0.2, target 1 and time 2 give a step of 0.4 per second.
            step = diff / timeToPlay;
        }

        public void Stop()
        {
            play = false;
        }

        private void Tick()
        {
            if (!play)
                return;
            
            // Only a tweener tagged "a" logs on each tick.
            if (tag == "a")
                Log.Display($"running   {startColour}");

            startColour += step * Time.deltaTime;
            // Clamping at the target in the direction of travel lets the exact equality check
            // below succeed instead of overshooting.
            startColour = isPos ? startColour.LowClamp(remainder) : startColour.HighClamp(remainder);
            // Only alpha changes; RGB stays that of the colour captured in Play.
            material.color = startingColor.SetAlpha(startColour);

            if (startColour == remainder)
            {
                play = false;
                onComplete.Call();
            }
        }
    }
}
