/*
 * Adds spin to a served ball from the player's swipe. Each periodic tick reads the input and turns
 * displacement into spin using the x multiplier and constraint given at construction. That spin is
 * scaled by the bat's spin rating, loses any sideways part opposing what was added so far, passes
 * through the base ConstrainSpin and is accumulated. Ticking ends when the bat is gone or at count
 * 15. On the ball's second table bounce, half of its current x spin is added once more and the
 * spinner stops.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human.Shots;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human
{
    public class HumanServiceBallSpinner : BallSpinner, IHumanBallSpinner
    {
        #region fields

        private readonly float constraint;
        private readonly float xMultiplier;
        private Vector3 aggregateSpin;
        private bool allowBackSpin;

        private HumanBat bat;
        private float batSpin;
        /// <summary>
        /// Counts the table bounces this spinner sees; only the second one triggers the extra spin.
        /// </summary>
        private int bounces;
        private Func<HumanBallSpinnerInputData> inputDataProvider;

        #endregion

        public HumanServiceBallSpinner(float xMultiplier, float constraint) : base(.02f)
        {
            this.xMultiplier = xMultiplier;
            this.constraint = constraint;
            this.aggregateSpin = Vector3.zero;
        }

        public void Configure(float batSpin, HumanBat bat, Func<HumanBallSpinnerInputData> inputDataProvider, bool allowBackSpin = false)
        {
            this.batSpin = batSpin;
            this.bat = bat;
            this.inputDataProvider = inputDataProvider;
            this.allowBackSpin = allowBackSpin;
        }

        protected override void OnHitTable(IBall ball)
        {
            base.OnHitTable(ball);
            ++bounces;
            if (bounces != 2)
            {
                return;
            }

            // A ball with x spin 4 gets 2 more.
            var topSpin = ball.Spin.x * .5f;
            var newAddSpin = new Vector3(topSpin, 0, 0);
            AddSpin(newAddSpin);
            Stop();
        }

        protected override void OnPeriodicSpin(int count, Vector3 ballVelocity)
        {
            if (this.bat == null || !this.bat.StillExists || !this.bat.Enabled)
            {
                this.Stop();
                return;
            }

            CreateSpin();
            if (count >= 15)
            {
                // Ticking ends here without rescheduling; Stop is left to the second bounce.
                return;
            }

            this.StartPeriodicSpinTimer();
        }

        private Vector3 CalculateSpin()
        {
            var inputData = inputDataProvider();

            var displacement = inputData.Displacement;
            // Back spin needs both the configured permission and the live input flag; forward z is
            // always dropped.
            if (allowBackSpin && inputData.BackSpinEnabled)
            {
                displacement = displacement.SetZ(z => z > 0 ? 0 : z);
            }
            else
            {
                displacement = displacement.SetZ(0);
            }

            // With xMultiplier 5, an x displacement of 0.3 gives 1.5 before Collar with
            // ±constraint. A z displacement of -0.2 gives y 0.22 and z -0.36.
            var x = (displacement.x * xMultiplier).Collar(-constraint, constraint);
            var y = (-displacement.z * 1.1f).Cap(.4f);
            var z = displacement.z * 1.8f;
            return new Vector3(x, y, z);
        }

        private void CreateSpin()
        {
            var newAddSpin = this.CalculateSpin();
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
            return spin.x >= 0 && aggregateSpin.x >= 0 || spin.x <= 0 && aggregateSpin.x <= 0;
        }
    }
}
