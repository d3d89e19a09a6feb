/*
 * Ball-flight controller that steps the ball's translation once per networked event through a
 * swappable Task. The initial Process adds its x offset at start, then each event pushes x further
 * by decay until |z| passes its starting |z| or y drops below 2.498, and hands its x to
 * OnFailedHit, which swaps in a Hitter. Setting a velocity also swaps in a Hitter, but only once.
 * A Hitter steps with halving sizes and, when the step nears zero, calls SetVelocity through
 * PassNetBall.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class FWC : BKC
    {
        readonly float decay;
        Task hitter;
        public FWC(float t, float decay, float offset) : base(t) {
            this.decay = decay;
            hitter = new Process(this, offset, OnFailedHit);
        }

        protected override void OnSetVelocity(FJD target) {
            base.OnSetVelocity(target);
            // Keeps an existing Hitter, so a later velocity change does not restart its halving
            // sequence.
            if (hitter is Hitter) {
                return;
            }

            hitter = new Hitter(this, 0f, decay, PassNetBall, ((QD)target).WL.BB);
            hitter.Start();
        }

        protected override void OnNetworked(int type, Vector3 translation) {
            hitter.Hit();
        }

        protected override void OnInitialized() {
            hitter.Start();
        }

        /// <summary>
        /// The replacement is started and hit at once, so it takes its first step in the same
        /// networked event that ended the Process.
        /// </summary>
        void OnFailedHit(float xPower) {
            hitter = new Hitter(this, xPower, decay, PassNetBall);
            hitter.Start();
            hitter.Hit();
        }

        void PassNetBall() {
            SetVelocity();
        }

        interface Task
        {
            void Start();
            void Hit();
        }

        sealed class Hitter : Task
        {
            readonly Action onHit;
            readonly FWC owner;
            bool executed;
            float offset;
            float value;

            public Hitter(FWC owner, float xPosition, float decay, Action onHit, Vector3 hitPosition) : this(owner, xPosition, decay, onHit) {
                var slice = (hitPosition.z / 4f).SafeSign();
                owner.AddTranslation(new Vector3(0f, 0f, slice));
            }

            public Hitter(FWC owner, float xPosition, float decay, Action onHit) {
                this.owner = owner;
                offset = decay;
                this.onHit = onHit;
                value = xPosition / 2f;
            }

            public void Start() {
            }

            public void Hit() {
                if (executed) {
                    return;
                }

                if (Finish()) {
                    executed = true;
                    onHit();
                    return;
                }

                // With decay 1 and xPosition 0, successive calls give value -1, -1.5, -1.75 and so
                // on, heading toward -2 as offset halves (1, 0.5, 0.25); z receives minus half of
                // value.
                value -= offset;
                owner.AddTranslation(new Vector3(value, 0f, -value / 2f));
                offset *= 0.5f;
                owner.ApplyTranslation();
            }

            bool Finish() {
                return offset.IsValueCloseTo(0f, 2);
            }
        }

        sealed class Process : Task
        {
            readonly Action<float> executeHit;
            readonly FWC owner;
            float dirSign;
            bool executed;
            float xPosition;
            public Process(FWC owner, float xPosition, Action<float> executeHit) {
                this.owner = owner;
                this.executeHit = executeHit;
                this.xPosition = xPosition;
            }

            public void Start() {
                // The starting |z| is recorded once here; Finish compares every later |z| against
                // it.
                dirSign = owner.GetTranslation().z.SafeAbs();
                owner.AddTranslation(new Vector3(xPosition, 0f, 0f));
                xPosition = 0f;
                owner.ApplyTranslation();
            }

            public void Hit() {
                if (executed) {
                    return;
                }

                if (Finish()) {
                    executed = true;
                    executeHit(xPosition);
                    return;
                }

                // xPosition grows more negative with each event (-decay, -2·decay, …) and is what
                // OnFailedHit receives once Finish holds.
                xPosition -= owner.decay;
                owner.AddTranslation(new Vector3(xPosition, 0f, 0f));
                owner.ApplyTranslation();
            }

            bool Finish() {
                var translation = owner.GetTranslation();
                var hSign = translation.z.SafeAbs() > dirSign;
                var hitNet = translation.y < 2.498f;
                return hSign || hitNet;
            }
        }
    }
}
