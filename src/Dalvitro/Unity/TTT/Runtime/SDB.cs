/*
 * Pulses a material's "_Multiplier" float while subscribed to RuntimeContext.Eventing.Update. EB
 * starts the pulse, FB stops it and writes 1 back, and Dispose only unsubscribes. The subscribed
 * flag keeps EB and FB from adding or removing the handler twice.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class SDB : IDisposable
    {
        private readonly Material _material;
        private float multiplier;
        private int multiplierMode;
        private bool subscribed;

        public SDB(Material material)
        {
            this._material = material;
            this.multiplierMode = 1;
            this.multiplier = 1f;
        }

        public void Dispose()
        {
            this.subscribed = false;
            RuntimeContext.Eventing.Update -= this.Blink;
        }

        public void EB()
        {
            if (this.subscribed) return;
            this.subscribed = true;
            RuntimeContext.Eventing.Update += this.Blink;
        }

        public void FB()
        {
            if (!this.subscribed) return;
            this.subscribed = false;
            RuntimeContext.Eventing.Update -= this.Blink;

            this._material.SetFloat("_Multiplier", 1f);
        }

        private void Blink()
        {
            if (!this.subscribed) return;
            // The raw value bounces between 0.7 and 1.3 at 0.72 per second, about 0.83 s each way
            // (0.6 / 0.72), before Numeric.Collar with 0.9 and 1.2 is applied.
            if (this.multiplier >= 1.3f) this.multiplierMode = -1;
            if (this.multiplier <= 0.7f) this.multiplierMode = 1;

            this.multiplier += 0.72f * this.multiplierMode * Time.deltaTime;
            var value = Numeric.Collar(this.multiplier, 0.9f, 1.2f);

            this._material.SetFloat("_Multiplier", value);
        }
    }
}
