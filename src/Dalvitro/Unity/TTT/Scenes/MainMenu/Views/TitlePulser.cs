/*
 * Pulses a material's _Multiplier float each frame between Start and Stop.
 */
using System;
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views
{
    public class TitlePulser : IDisposable
    {
        private readonly Material material;

        private float counter;

        private int direction;

        private bool started;

        public TitlePulser(Material material)
        {
            this.material = material;
            direction = 1;
            // The counter starts at 1 and rises 0.72 per second, so it reaches 1.3 after about
            // 0.42 s. A full sweep between 0.7 and 1.3 then takes about 0.83 s.
            counter = 1F;
        }

        public void Dispose()
        {
            started = false;
            Context.Eventing.Update -= OnUpdate;
        }

        public void Start()
        {
            if (started) return;

            started = true;
            Context.Eventing.Update += OnUpdate;
        }

        public void Stop()
        {
            if (!started) return;

            started = false;
            Context.Eventing.Update -= OnUpdate;
            // Resets the material to 1. The counter is kept, so a later Start resumes the pulse
            // from where it stopped.
            material.SetFloat("_Multiplier", 1F);
        }

        private void OnUpdate()
        {
            if (!started) return;

            if (counter >= 1.3F) direction = -1;
            if (counter <= 0.7F) direction = 1;

            counter += 0.72f*direction*Time.deltaTime;
            var multiplier = NumericExtensions.Collar(counter, 0.9f, 1.2f);
            material.SetFloat("_Multiplier", multiplier);
        }
    }
}
