/*
 * Base for CPU return shots. A subclass supplies the target, and the base turns it into a launch
 * velocity, spin, topspin and follow-through. GetVelocityVector picks the target, with the debug
 * target first, asks for a speed, then lets NetClearanceAdjuster call back for velocities with a
 * step that lowers speed by 0.2. GetFollowThrough reads the stored VelocityVector, so it belongs
 * after GetVelocityVector. TargetPosition and VelocityVector persist, so an instance holds the
 * state of its latest shot.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Science;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.ShotFollowThroughs;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;
using Random = UnityEngine.Random;
using Table = Dalvitro.Unity.TTT.Models.SetData.Table;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns
{
    public abstract class CpuReturnShotBase : ICpuReturnShot
    {
        /// <summary>
        /// The shot label used by ToString and passed to the net-clearance adjuster.
        /// </summary>
        private readonly string name;
        private readonly NetClearanceAdjuster netClearanceAdjuster;
        /// <summary>
        /// Depth range for targets, from 0 to 4.296; SmashReturn maps ball depth into it.
        /// </summary>
        protected readonly float Z0;
        protected readonly float Z1;
        /// <summary>
        /// Shot strength; OnGetSpin derives backspin from it and ToString prints it.
        /// </summary>
        protected float power;
        protected float? topSpinPower;
        /// <summary>
        /// When set, GetVelocityVector aims here instead of calling OnGetTargetPosition.
        /// </summary>
        public Vector3? _DebugTarget;


        protected CpuReturnShotBase(
            string name, float power, Sides side = Sides.Any, bool offensive = false, float? topSpinPower = null,
            float? ballBounce = null)
        {
            this.name = name;
            this.power = power;
            this.topSpinPower = topSpinPower;
            BallBounce = ballBounce;
            Side = side;
            Offensive = offensive;
            
            Z0 = 0f;
            Z1 = 4.296f;
            
            netClearanceAdjuster = new NetClearanceAdjuster();
        }

        public float? BallBounce { get; protected set; }
        public bool Offensive { get; set; }

        public Sides Side { get; set; }
        public Vector3? TargetPosition { get; private set; }
        public Vector3? VelocityVector { get; private set; }
        protected abstract Vector3 OnGetTargetPosition(Scenario scenario);

        public IShotFollowThrough GetFollowThrough()
        {
            // If this is called before any GetVelocityVector, it only logs a warning and still
            // builds a follow-through from a null vector.
            if (!VelocityVector.HasValue)
            {
                M.LogWarning($"No shot has been played so no force can be passed to the follow through.");
            }

            return new SimpleReturnFollowThrough(VelocityVector);
        }

        public IBallSpinner GetSpin(Scenario scenario, Vector3 targetPos)
        {
            return OnGetSpin(scenario, targetPos);
        }

        public ITopSpinner GetTopSpin(int endMultiplier)
        {
            // A missing topspin value, or one that is roughly zero, gives a NullTopSpinner.
            // Otherwise the value and the end multiplier go into a TopSpinner.
            return !topSpinPower.HasValue || topSpinPower.Value.RoughlyEquals(0, 5)
                ? (ITopSpinner)new NullTopSpinner()
                : new TopSpinner(topSpinPower.Value, endMultiplier);
        }

        public Vector3 GetVelocityVector(Vector3 ball, int endMultiplier, ICpuPlayerAttributes playerAttributes, Scenario scenario)
        {
            // The target is fixed before the speed is asked for, so TargetPosition is already
            // current when OnGetSpeed runs.
            TargetPosition = _DebugTarget ?? OnGetTargetPosition(scenario);
            var speed = OnGetSpeed(scenario);

            // The callback stores every velocity it computes, so VelocityVector ends as the last
            // one produced. s − 0.2 is the speed reduction handed to the adjuster.
            netClearanceAdjuster.AdjustSpeedUntilBallWillClearNet(
                name, ball, TargetPosition.Value, speed,
                (tp, s) =>
                {
                    VelocityVector = OnGetVelocityVector(ball, tp, s);

                    return VelocityVector.Value;
                },
                s => s - 0.2f
            );

            // Value throws InvalidOperationException if the adjuster never invoked the callback.
            return VelocityVector.Value;
        }
        
        private static Vector3 CalculateVelocity(Vector3 ballPosition, Vector3 targetPosition, float speed)
        {
            // Time of flight is horizontal distance over speed; for example, 10 units at speed 20
            // gives 0.5, which MotionCalculator turns into a velocity. Speed goes through
            // Floor(0.01f) before it divides.
            var flattenedDistance = ballPosition.SetY(0).Distance(targetPosition.SetY(0));
            var time = flattenedDistance / speed.Floor(0.01f);
            
            return MotionCalculator.CalculateVelocityForTimeToTarget(ballPosition, targetPosition, time);
        }

        private static Sides GetRandomSide()
        {
            // Unity's integer Random.Range excludes the upper bound, so this yields 1, 2 or 3, and
            // each of Centre, Left and Right is picked one time in three.
            switch (Random.Range(1, 4))
            {
                case 1: return Sides.Centre;
                case 2: return Sides.Left;
                case 3: return Sides.Right;
                default: return Sides.Any;
            }
        }

        private static Vector3 OnGetVelocityVector(Vector3 ballPos, Vector3 targetPos, float speed)
        {
            return CalculateVelocity(ballPos, targetPos, speed);
        }

        public override string ToString()
        {
            // Produces a fixed-width line: the name padded to 17, the power at width 4 with one
            // decimal, the first letter of the side, Y or N for offensive, and the topspin or a
            // dash.
            return "{0,-17}  p:{1,4:F1}  s:{2}  o:{3}  t:{4}".Fill(name, power, Side.ToString()[0],
                Offensive ? "Y" : "N", !topSpinPower.HasValue ? "-" : topSpinPower.Value.ToString());
        }

        /// <summary>
        /// The centre case becomes a coin toss between left and right. With Side set to Any, centre
        /// is drawn one time in three, so left ends up chosen half the time overall.
        /// </summary>
        protected float GetForSides(Func<float> left, Func<float> right)
        {
            return GetForSides(
                () => Random.Range(0, 2) == 0 ? left() : right(),
                left, right
            );
        }

        protected float GetForSides(Func<float> centre, Func<float> left, Func<float> right)
        {
            // Any is resolved to a random side on each call; any value other than Centre or Left
            // falls through to right.
            var side = Side == Sides.Any ? GetRandomSide() : Side;

            if (side == Sides.Centre) return centre();
            if (side == Sides.Left) return left();

            return right();
        }

        /// <summary>
        /// Here Any is not randomised but handed to any(), which also covers any value not listed.
        /// </summary>
        protected float GetForSides(Func<float> centre, Func<float> left, Func<float> right, Func<float> any)
        {
            if (Side == Sides.Centre) return centre();
            if (Side == Sides.Left) return left();
            if (Side == Sides.Right) return right();

            return any();
        }

        /// <summary>
        /// Through the four-function overload, Side Any uses Table.RandomX.
        /// </summary>
        protected virtual float GetRandomX()
        {
            return GetForSides(
                () => Table.RandomCentreX,
                () => Table.RandomLeft,
                () => Table.RandomRight,
                () => Table.RandomX
            );
        }

        /// <summary>
        /// A speed of 10 applies unless a subclass overrides this.
        /// </summary>
        protected virtual float OnGetSpeed(Scenario scenario) => 10;

        protected virtual IBallSpinner OnGetSpin(Scenario scenario, Vector3 targetPos)
        {
            // Offensive shots get no spin.
            if (Offensive) return new NullBallSpinner();

            const float maxBackSpin = 0.7f;
            const float minBackSpin = 0.5f;

            // Backspin strength comes from power through UnitScaleToRange(0.5, 0.7). Only the z
            // part carries EndMultiplier, so its sign follows the scenario's end.
            var r = power.UnitScaleToRange(minBackSpin, maxBackSpin);
            var backSpin = new Vector3(0, 0.1f * r, 0.2f * r * scenario.EndMultiplier);

            return new CpuBackSpinner(0.02f, 15, backSpin);
        }
    }
}
