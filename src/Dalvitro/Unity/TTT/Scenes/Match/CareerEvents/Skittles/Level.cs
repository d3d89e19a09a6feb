/*
 * Turns one level object into a set of pins that all share one retained material. AnimateIn lifts
 * the level and drops its pins one after another. AnimateOut fades the shared material's alpha and
 * then disables the pins. Each pin reports its tip through OnTipped, which passes the tip on and
 * raises onLevelComplete when every pin in the level has tipped. Pause and Resume are forwarded to
 * all pins, and Dispose releases the material, the pins and the level object.
 */
using System;
using System.Collections;
using System.Linq;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Skittles
{
    public class Level : IDisposable
    {
        readonly IInstance instance;
        readonly IMaterialis material;
        readonly Action onLevelComplete;
        readonly Action onPinTipped;
        readonly Pin[] pins;

        int tippedCount;

        public Level(GameObject go, Action onPinTipped, Action onLevelComplete)
        {
            this.onPinTipped = onPinTipped;
            this.onLevelComplete = onLevelComplete;
            // Every pin of this level uses this one material, so a colour change fades all pins at
            // once; it is retained here and released in Dispose.
            material = new Materialis(Assets.Shaders.Custom.HumanBat, Assets.Textures.CareerMode.Skittle).Retain();
            material.Material.renderQueue = RenderQueue.SkittlesPin;
            instance = new StandardInstance(go);
            // Creates one Pin per Renderer found under the level object, including the object
            // itself if it has one.
            pins = instance.GameObject.GetComponentsInChildren<Renderer>()
                .Select(t => new Pin(t.gameObject, material, OnTipped)).ToArray();
        }

        public Pin[] Pins
        {
            get { return pins; }
        }

        public void AnimateIn()
        {
            // Raises the level 10 units; the pins then fall with a downward velocity of 25, one
            // every 0.1 seconds.
            instance.SetPositionY(10);
            instance.Enable(0);
            AnimateInPinsWithDelays().Asynchronously();
        }

        public void AnimateOut(Action onComplete = null)
        {
            var color = material.Material.color;
            // Fades alpha from 1 to 0 over 0.15 seconds and keeps the RGB captured just before;
            // only after the fade are the pins disabled and onComplete called.
            instance.ValueTo(1, 0, (i, v) => { material.Material.color = color.SetA(v); }, () =>
            {
                foreach (var pin in pins)
                    pin.Disable();
                onComplete.InvokeIfNotNull();
            }, time: 0.15f);
        }

        public void Dispose()
        {
            material.ReleaseIfNotNull();
            pins.ForEach(p => p.DisposeIfNotNull());
            instance.DisposeIfNotNull();
        }

        public void Hide()
        {
            pins.ForEach(p => p.Disable());
        }

        public void Pause()
        {
            pins.ForEach(l => l.Pause());
        }

        public void Resume()
        {
            pins.ForEach(l => l.Resume());
        }

        IEnumerator AnimateInPinsWithDelays()
        {
            foreach (var pin in pins)
            {
                pin.Enable();
                pin.SetVelocity(new Vector3(0, -25, 0));
                yield return new WaitForSeconds(0.1f);
            }
        }

        void OnTipped()
        {
            onPinTipped();
            // Each pin raises its callback at most once, so with 10 pins the tenth tip raises
            // onPinTipped and then onLevelComplete once.
            if (++tippedCount == pins.Count())
                onLevelComplete();
        }
    }
}
