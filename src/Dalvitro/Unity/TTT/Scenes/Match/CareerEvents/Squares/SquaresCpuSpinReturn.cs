using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares
{
    /// <summary>
    /// Return shot initiated by the CPU that adds a side spin.
    /// </summary>
    public class SquaresCpuSpinReturnnFactory : ICpuReturnShotFactory
    {
        readonly float power;
        readonly Sides side;
        readonly float spin;

        public SquaresCpuSpinReturnnFactory(float power, float spin, Sides side)
        {
            this.power = power;
            this.spin = spin;
            this.side = side;
        }

        #region ICPuReturnShotFactory Members

        /// <summary>
        ///     Instantiate a <see cref="ICpuReturnShot" />.
        /// </summary>
        /// <returns>
        ///     Bounces the ball on the far end and causes a spin.
        /// </returns>
        public ICpuReturnShot Create()
        {
            int sideToUse;

            // A side of Any (or any value other than Left or Right) picks -1 or 1 with equal
            // chance each time a shot is created.
            if (side == Sides.Left)
                sideToUse = -1;
            else if (side == Sides.Right)
                sideToUse = 1;
            else
                sideToUse = Random.Range(0, 2) == 0 ? -1 : 1;

            return new SquaresCpuSpinReturn(power, spin, sideToUse);
        }

        #endregion
    }

    /// <summary>
    ///     Causes the CPU player to bounce the ball in the far side of the table and adds a spin.
    /// </summary>
    public class SquaresCpuSpinReturn : CpuReturnShotBase
    {
        readonly int side;
        readonly float spin;

        /// <summary>
        ///     Sets the key vars in the super.
        /// </summary>
        /// <param name="power">Controls speed.</param>
        /// <param name="spin">Controls whether the ball leaves with or without spin.</param>
        /// <param name="side">-1 or 1 for the direction of the side spin.</param>
        public SquaresCpuSpinReturn(float power, float spin, int side) : base("Squares Spin", power, Sides.Any)
        {
            this.spin = spin;
            this.side = side;
        }

        /// <summary>
        ///     Scales the power to a speed between 20 and 34.
        /// </summary>
        /// <param name="scenario">Overall state of play.</param>
        /// <returns>The speed of the ball (power).</returns>
        protected override float OnGetSpeed(Scenario scenario) => power.UnitScaleToRange(20, 34);

        /// <summary>
        ///     Sets the spinner responsible for handling adding a spin to the ball after it leaves the bat.
        /// </summary>
        /// <param name="scenario">Overall state of play.</param>
        /// <param name="targetPos">Used to scale the spin by the distance the ball travels.</param>
        /// <returns>Null to disable any spin logic; otherwise a <see cref="IBallSpinner" />.</returns>
        protected override IBallSpinner OnGetSpin(Scenario scenario, Vector3 targetPos)
        {
            // A spin of exactly zero disables the spinner entirely rather than creating one with
            // zero spin.
            if (spin == 0) return null;

            float localPower = power,
                localSpin = spin;

            var dist = (scenario.BallPos - targetPos).magnitude;
            // A short shot gets more side spin. A distance of 0 gives x1.5, a distance of 9 gives
            // x1, and 4.5 gives x1.25, assuming a linear scale.
            var distMultiplier = (dist / 9f).UnitScaleToRange(1.5f, 1);

            // Both values change sign with side. For example, power 1, spin 0.5 and side -1 give a
            // timeToSpin of -1.5 and a base side spin of -0.4 before distMultiplier.
            float frictionCoefficient = .1f,
                timeToSpin = 3 * localPower * side * localSpin;

            var sideSpin = .8f * localPower * side * localSpin * distMultiplier;

            return new CpuSideSpinner(frictionCoefficient, sideSpin, timeToSpin);
        }
        
        /// <summary>
        ///     Always returns a vector towards the far end.
        /// </summary>
        /// <param name="scenario">Overall state of play.</param>
        /// <returns>Target position.</returns>
        protected override Vector3 OnGetTargetPosition(Scenario scenario) => new Vector3(1.3f, 2.498f, -3.573f);
    }
}
