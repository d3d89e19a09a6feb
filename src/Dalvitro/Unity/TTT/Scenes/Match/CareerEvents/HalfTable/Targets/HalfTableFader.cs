/*
 * Fades a material's alpha towards a goal at a fixed rate, driven by the PreUpdate event it joins
 * on construction and leaves on Dispose. Start works out the rate from the remaining change and
 * the duration. Each update steps the alpha, clamps it at the goal, and once the goal is reached
 * stops and calls the completion action.
 */
using System;
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable.Targets
{
    public class HalfTableFader : IDisposable
    {
        private readonly Material material;
        private readonly string name;
        private bool running;
        private float to;
        private float value;
        private bool fadeUp;
        private float fadePerSecond;
        private Color color;
        private Action onComplete;

        public HalfTableFader(Material material, string name = "")
        {
            this.material = material;
            this.name = name;
            Context.Eventing.PreUpdate += OnPreUpdate;
        }

        public void Dispose()
        {
            Context.Eventing.PreUpdate -= OnPreUpdate;
        }

        /// <summary>
        /// For example, fading from 0 to 1 over 0.5 seconds gives 2 per second. With no from value,
        /// the material's current alpha is the start. The colour is captured here, so only alpha
        /// changes during the fade.
        /// </summary>
        public void Start(float time, float to, float? from = null, Action onComplete = null)
        {
            running = true;
            this.to = to;
            this.onComplete = onComplete;
            color = material.color;
            value = @from ?? color.a;

            var change = to - value;
            fadeUp = change > 0;
            fadePerSecond = change / time;
        }

        public void Stop()
        {
            running = false;
        }

        private void OnPreUpdate()
        {
            if (!running)
            {
                return;
            }

            if (name == "a")
            {
                M.Log("running   {0}", value); 
            }
            value += fadePerSecond * Time.deltaTime;
            // Clamping to the goal is what lets the exact equality test below succeed on the last
            // step.
            value = fadeUp ? value.Cap(to) : value.Floor(to);
            material.color = color.SetA(value);

            if (value == to)
            {
                running = false;
                onComplete.InvokeIfNotNull();
            }
        }
    }
}
