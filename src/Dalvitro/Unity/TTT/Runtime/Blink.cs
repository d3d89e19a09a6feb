/*
 * Pulses a material's _Multiplier while started by subscribing TickMaterial to TimeLoop's Frame
 * event. Stop unsubscribes and resets the multiplier to 1; Dispose unsubscribes without resetting
 * it.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class Blink : IDisposable
    {
        private readonly Material material;
        private float blink;
        private int count;
        private bool isBlinking;

        public Blink(Material material)
        {
            this.material = material;
            count = 1;
            blink = 1f;
        }

        public void Dispose()
        {
            isBlinking = false;
            TimeLoop.Instance.Frame -= TickMaterial;
        }

        public void Start()
        {
            // The flag stops TickMaterial from being subscribed twice.
            if (isBlinking)
                return;

            isBlinking = true;
            TimeLoop.Instance.Frame += TickMaterial;
        }

        public void Stop()
        {
            if (!isBlinking) return;

            isBlinking = false;
            TimeLoop.Instance.Frame -= TickMaterial;
            material.SetFloat("_Multiplier", 1);
        }

        private void TickMaterial()
        {
            if (!isBlinking)
                return;

            // blink swings between about 0.91 and 1.75 at 1.44 per second, turning back at each
            // end. The written value is passed through Clamp(1f, 1.6f), so the pulse holds at its
            // ends for a while.
            if (blink >= 1.75f)
                count = -1;
            if (blink <= 0.91f)
                count = 1;
            blink += 1.44f * count * Time.deltaTime;
            var mult = blink.Clamp(1f, 1.6f);
            material.SetFloat("_Multiplier", mult);
        }
    }
}
