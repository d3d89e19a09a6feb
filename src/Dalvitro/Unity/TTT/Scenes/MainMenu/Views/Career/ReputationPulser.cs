/*
 * Pulses a material's _Multiplier once per frame while started. The counter moves at 1.44 units
 * per second and turns around at 1.75 and 0.91, so one sweep takes about 0.84 / 1.44 ≈ 0.58 s. The
 * value written is the counter passed through Collar with bounds 1 and 1.6.
 */
namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career
{
    using System;
    using Dalvitro.Unity.Extensions;
    using UnityEngine;

    public class ReputationPulser : IDisposable
    {
        private readonly Material material;
        private float counter;
        private int direction;
        private bool started;

        public ReputationPulser(Material material)
        {
            this.material = material;
            direction = 1;
            counter = 1f;
        }

        /// <summary>
        /// Unsubscribes without resetting the multiplier, unlike Stop, so the material keeps
        /// whatever value it last had.
        /// </summary>
        public void Dispose()
        {
            started = false;
            Context.Eventing.Update -= OnUpdate;
        }

        /// <summary>
        /// The started flag keeps repeated Start calls from subscribing OnUpdate more than once.
        /// </summary>
        public void Start()
        {
            if (started)
                return;
            started = true;
            Context.Eventing.Update += OnUpdate;
        }

        public void Stop()
        {
            if (!started)
                return;
            started = false;
            Context.Eventing.Update -= OnUpdate;
            material.SetFloat("_Multiplier", 1f);
        }

        private void OnUpdate()
        {
            if (!started)
                return;

            // Reversal is checked before the step, so the counter can pass a limit by one frame's
            // movement.
            if (counter >= 1.75f)
                direction = -1;
            if (counter <= 0.91f)
                direction = 1;
            counter += 1.44f*direction*Time.deltaTime;
            var value = counter.Collar(1f, 1.6f);
            material.SetFloat("_Multiplier", value);
        }
    }
}
