/*
 * Adds side spin and back spin to a returned ball from the player's swipe, reading the input again
 * on each periodic tick until the tenth tick or until the bat is gone. Configure must be called
 * before ticking starts. Each tick's spin is scaled by the bat's spin rating, and it loses its
 * sideways part if that opposes the spin added so far. It then passes through the base
 * ConstrainSpin and is added to both the ball and aggregateSpin, which only the constructor
 * zeroes.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human
{
    public class HumanReturnBallSpinner : BallSpinner, IHumanBallSpinner
    {
        private Vector3 aggregateSpin;
        private bool allowBackSpin;
        private HumanBat bat;
        private float batSpin;
        private Func<HumanBallSpinnerInputData> inputDataProvider;
        private bool started;

        public HumanReturnBallSpinner() : base(.02f) {
            this.aggregateSpin = Vector3.zero;
        }

        public void Configure(float batSpin, HumanBat bat, Func<HumanBallSpinnerInputData> inputDataProvider, bool allowBackSpin = false)
        {
            this.batSpin = batSpin;
            this.bat = bat;
            this.allowBackSpin = allowBackSpin;
            this.inputDataProvider = inputDataProvider;
        }

        protected override void OnPeriodicSpin(int count, Vector3 ballVelocity)
        {
            if (this.bat == null || !this.bat.StillExists || !this.bat.Enabled)
            {
                this.Stop();
                return;
            }

            this.started = true;

            CreateSpin(ballVelocity);
            if (count >= 10)
            {
                Stop();
                return;
            }

            this.StartPeriodicSpinTimer();
        }

        private Vector3 CalculateSpin(Vector3 velocity)
        {
            var inputData = inputDataProvider();

            var displacement = inputData.Displacement;
            // This is the ball's horizontal speed, not the displacement; it scales side spin so
            // that a slower ball gets less.
            var dispMagnitude = velocity.SetY(0).magnitude;
            if (allowBackSpin)
            {
                // Forward displacement is always dropped; a negative z survives only when back
                // spin is allowed.
                displacement = displacement.SetZ(z => z > 0 ? 0 : z);
            }
            else
            {
                displacement = displacement.SetZ(0);
            }

            // A horizontal speed of 15 gives mod 0.5, so an x displacement of 0.5 yields 3 before
            // Collar. A z displacement of -0.5 yields y 0.25 and z -0.8.
            var mod = (dispMagnitude / 30).Collar(.001f, 1f);

            var x = (displacement.x * 12f * mod).Collar(-4, 4);
            var y = (-displacement.z * .5f).Cap(.4f);
            var z = displacement.z * 1.6f;
            return new Vector3(x, y, z);
        }

        private void CreateSpin(Vector3 velocity)
        {
            var newAddSpin = this.CalculateSpin(velocity);
            newAddSpin *= this.batSpin;
            if (!SpinIsInTheSameHorizontalDirectionAsPreviousSpins(newAddSpin))
            {
                newAddSpin = newAddSpin.SetX(x: 0);
            }

            if (newAddSpin == Vector3.zero)
            {
                return;
            }

            newAddSpin = ConstrainSpin(newAddSpin);
            AddSpin(newAddSpin);
            this.aggregateSpin += newAddSpin;
        }

        private bool SpinIsInTheSameHorizontalDirectionAsPreviousSpins(Vector3 spin)
        {
            // Zero on either side counts as a match; with 2 already applied, a new x of -1 is
            // dropped.
            return spin.x >= 0 && aggregateSpin.x >= 0 || spin.x <= 0 && aggregateSpin.x <= 0;
        }
    }
}
