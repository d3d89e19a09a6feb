/*
 * Produces an automatic bowled ball for a batter: ApplyFixedForce takes the target
 * (targetOverride, else the subclass's GenerateTarget) and a travel time from GetTravelTime, and
 * passes both to a BaseBallPath along with a callback that computes and stores EndPosition.
 * GetBallMovementData later reads that stored EndPosition for the follow-through, so
 * ApplyFixedForce has to run first or a warning is logged. Catch behaviour comes from
 * fieldingFelicity, and shot motion comes from SideOn and overallRating. The ByDestination helpers
 * let subclasses pick a value from the Destination setting.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class AutoBallBase : Ball, MandatoryForceApplier, FollowThroughProvider
    {
        protected readonly float halfDelay;

        protected readonly float testBallDelay;

        private readonly string name;

        /// <summary>
        /// The base ball path used every time a bowl is requested
        /// </summary>
        private readonly BaseBallPath path;

        /// <summary>
        /// The base rating given in the constructor
        /// </summary>
        protected float overallRating;

        /// <summary>
        /// Null, or a value AlmostEqualTo zero (called with 5), makes GetFieldingFelicity return
        /// NotCatchable.
        /// </summary>
        protected float? fieldingFelicity;

        /// <summary>
        /// A fixed target for the ball. Will default to a generated target if not set
        /// </summary>
        public Vector3? targetOverride;

        protected AutoBallBase(string name, float overallRating, BallDestination destination = BallDestination.Any, bool sideOn = false, float? fieldingFelicity = null, float? shakeApplied = null)
        {
            this.name = name;
            this.overallRating = overallRating;
            this.fieldingFelicity = fieldingFelicity;
            ShakeApplied = shakeApplied;
            Destination = destination;
            SideOn = sideOn;

            // Both delays are fixed here whatever the arguments, and being readonly they can only
            // be read after construction.
            halfDelay = 0f;
            testBallDelay = 4.296f;

            path = new BaseBallPath();
        }        

        public float? ShakeApplied { get; protected set; }

        public bool SideOn { get; set; }

        public BallDestination Destination { get; set; }

        public Vector3? Target { get; private set; }

        public Vector3? EndPosition { get; private set; }

        /// <summary>
        /// Steps start towards end by distance divided by travelTime, where distance is taken
        /// between the two points after EarthSpace(0f) is applied to each and travelTime first goes
        /// through HighClamp(0.01f); e.g. distance 20 over travelTime 10 gives a step of 2.
        /// </summary>
        private static Vector3 GenerateConstantSpeedPath(Vector3 start, Vector3 end, float travelTime)
        {
            var distance = ((start.EarthSpace(0f) - end.EarthSpace(0f)).magnitude);
            var pathMod = distance / travelTime.HighClamp(0.01f);
            return start.StepTowards(end, pathMod);
        }

        /// <summary>
        /// Random.Range with ints excludes the upper bound, so ran is 1, 2 or 3 and only Centre,
        /// Left or Right comes back, each with chance one third.
        /// </summary>
        private static BallDestination GetStumpRandom()
        {
            var ran = UnityEngine.Random.Range(1, 4);
            if (ran == 1) return BallDestination.Centre;
            if (ran == 2) return BallDestination.Left;
            if (ran == 3) return BallDestination.Right;
            return BallDestination.Any;
        }

        /// <summary>
        /// Delegates straight to GenerateConstantSpeedPath, so both give the same point.
        /// </summary>
        private static Vector3 GenerateAlteredSpeedPath(Vector3 start, Vector3 end, float travelTime)
        {
            return GenerateConstantSpeedPath(start, end, travelTime);
        }

        public BallMovementData GetBallMovementData()
        {
            // EndPosition is set only inside ApplyFixedForce's callback; until then it is null,
            // and a FixedBallMovement is still built from the null value after the warning.
            if (!EndPosition.HasValue)
            {
                Log.Warning("No shot has been played so no force can be passed to the follow through.");
            }
            return new FixedBallMovement(EndPosition);
        }

        public IShotMotionType GetShotMotion(Batter batter, Vector3 release)
        {
            return GenerateShotMotion(batter, release);
        }

        public ICatchGenerator GetFieldingFelicity(int lateness)
        {
            if (fieldingFelicity == null || fieldingFelicity.Value.AlmostEqualTo(0, 5))
                return new NotCatchable();

            return new CatchGenerator(fieldingFelicity.Value, lateness);
        }

        /// <summary>
        /// Target is overwritten on every call, and side and fielding are not used here.
        /// EndPosition.Value throws if the value is still null, so the return depends on
        /// GenerateBallPath having invoked compareBallPath.
        /// </summary>
        public Vector3 ApplyFixedForce(Vector3 start, int side, FieldingPosition fielding, Batter batter)
        {
            Target = targetOverride ?? GenerateTarget(batter);
            var travelTime = GetTravelTime(batter);

            // Shortens a delay by 0.2, e.g. 1.0 becomes 0.8.
            Func<float, float> pathMod = delay => delay - 0.2f;

            Func<Vector3, float, Vector3> compareBallPath = (destination, delay) =>
            {
                EndPosition = GenerateAlteredSpeedPath(start, destination, delay);
                return EndPosition.Value;
            };

            path.GenerateBallPath(name, start, Target.Value, travelTime, compareBallPath, pathMod);

            return EndPosition.Value;
        }

        public override string ToString()
        {
            // Name is left-aligned in 17 characters and the rating takes 4 characters with one
            // decimal. Only the first letter of Destination is shown, e.g. Centre gives C;
            // felicity shows "-" when null.
            var rtn = "{0,-17}  p:{1,4:F1}  s:{2}  o:{3}  t:{4}";
            return StringExt.Format(rtn, name, overallRating, Destination.ToString()[0], SideOn ? "Y" : "N",
                fieldingFelicity.HasValue ? fieldingFelicity.Value.ToString() : "-");
        }

        /// <summary>
        /// Centre is resolved to a coin flip between left and right, so a Centre destination gives
        /// either side with chance one half.
        /// </summary>
        protected float ByDestination(Func<float> left, Func<float> right)
        {
            return ByDestination(() => UnityEngine.Random.Range(0, 2) == 0 ? left() : right(), left, right);
        }

        /// <summary>
        /// Any is turned into a random stump side on each call; every value other than Centre or
        /// Left ends in right.
        /// </summary>
        protected float ByDestination(Func<float> centre, Func<float> left, Func<float> right)
        {
            var destination = Destination;
            if (destination == BallDestination.Any)
                destination = GetStumpRandom();

            if (destination == BallDestination.Centre) return centre();
            if (destination == BallDestination.Left) return left();
            return right();
        }

        /// <summary>
        /// Unlike the three-argument form, Any is not randomised and goes to any().
        /// </summary>
        protected float ByDestination(Func<float> centre, Func<float> left, Func<float> right, Func<float> any)
        {
            if (Destination == BallDestination.Centre) return centre();
            if (Destination == BallDestination.Left) return left();
            if (Destination == BallDestination.Right) return right();
            return any();
        }

        protected virtual float GenerateLine()
        {
            return ByDestination(
                () => Pitch.Instance.CentreLine,
                () => Pitch.Instance.LeftLine,
                () => Pitch.Instance.RightLine,
                () => Pitch.Instance.AnyLine);
        }

        /// <summary>
        /// Default travel time for subclasses that don't override it.
        /// </summary>
        protected virtual float GetTravelTime(Batter batter)
        {
            return 10f;
        }

        /// <summary>
        /// The z component of the shake is multiplied by batter.Direction, so the shake mirrors
        /// with the batter's facing.
        /// </summary>
        protected virtual IShotMotionType GenerateShotMotion(Batter batter, Vector3 release)
        {
            if (SideOn)
                return new SideOnShotMotion();

            var shake = overallRating.Lerp(0.5f, 0.7f);
            return new ShakeShotMotion(0.02f, 15, new Vector3(0f, 0.1f * shake, 0.2f * shake * batter.Direction));
        }

        protected abstract Vector3 GenerateTarget(Batter batter);
    }
}
