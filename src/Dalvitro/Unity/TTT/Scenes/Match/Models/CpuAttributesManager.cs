/*
 * Models how a computer opponent plays. CpuPlayerAttributes holds skill values fixed at
 * construction and routes match events through its Record methods into frustration, pressure and
 * tiredness calculators. The state of those calculators then changes the values its getters
 * return. MatchScenarioCalculator combines ball positions with those attributes into a Scenario of
 * flags describing the shot to answer. The remaining types supply random choice and weighting
 * helpers, an editable opponent character and the calculators themselves.
 */
using System.Collections.Generic;
using Dalvitro.Unity.Collections;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models
{
    public class CpuPlayerAttributes : ICpuPlayerAttributes
    {
        private readonly Vector3 acceleration;
        private readonly float accuracy;
        private readonly float aggression;
        private readonly float composure;
        private readonly float continuation;
        private readonly IEnergyCalculator energyCalculator;
        private readonly IFrustrationCalculator frustrationCalculator;
        private readonly float latency;
        private readonly PressureCalculator pressureCalculator;
        private readonly float speed;

        public CpuPlayerAttributes(ICpuPlayerSkills skills)
        {
            frustrationCalculator = new FrustrationCalculator(skills.Patience);
            pressureCalculator = new PressureCalculator();
            energyCalculator = new TirednessCalculator(skills.Fitness);

            acceleration = skills.Acceleration;
            accuracy = skills.Accuracy;
            aggression = skills.Aggression;
            // Composure is scaled with bounds 0.4 and 1 and complacency with 0 and 1.3 instead of
            // being stored raw; the other plain skills are copied as they are.
            composure = skills.Composure.UnitScaleToRange(.4f, 1f);
            continuation = skills.Continuation;
            latency = skills.Latency;
            speed = skills.Speed;

            //Simple ones
            Complacency = skills.Complacency.UnitScaleToRange(0, 1.3f);
            ForwardRange = skills.ForwardRange;
            Patience = skills.Patience;
            RearRange = skills.RearRange;
        }

        public Vector3 Acceleration { get { return acceleration * energyCalculator.TirednessMultiplier; } }
        public float Accuracy { get { return accuracy; } }
        /// <summary>
        /// Each unit of frustration adds 0.3, so ten shots at a scaled patience of 0.5 give
        /// frustration 1.0 and raise aggression by 0.3. Nothing caps the sum.
        /// </summary>
        public float Aggression { get { return aggression + (frustrationCalculator.Frustration * 0.3f); } }
        public float Complacency { get; private set; }
        public float Composure { get { return composure * energyCalculator.TirednessMultiplier; } }
        public float Continuation { get { return continuation * energyCalculator.TirednessMultiplier; } }
        public float ForwardRange { get; private set; }
        public float Frustration { get { return frustrationCalculator.Frustration; } }
        public float Latency { get { return latency * energyCalculator.TirednessMultiplier.UnitScaleToRange(0.5f, 1f); } }
        public float Patience { get; private set; }
        /// <summary>
        /// Each read of Pressure or UnderPressure calls Calculate, which rolls a new random number,
        /// so two reads can disagree. The composure passed in already includes tiredness.
        /// </summary>
        public Pressure Pressure { get { return pressureCalculator.Calculate(Composure); } }
        public float RearRange { get; private set; }
        public float Speed { get { return speed * energyCalculator.TirednessMultiplier; } }
        public bool UnderPressure { get { return pressureCalculator.Calculate(Composure).UnderPressure; } }

        public void Pause()
        {
            pressureCalculator.Pause();
        }

        public void RecordGameComplete()
        {
            energyCalculator.BreakTaken();
        }

        public void RecordOpponentHitBall(Vector3 batPosition)
        {
            pressureCalculator.RecordOpponentHitBall(batPosition);
        }

        /// <summary>
        /// Called when the CPU itself hits: pressure is measured from its bat movement, and the
        /// shot counts toward both frustration and tiredness.
        /// </summary>
        public void RecordPlayerHitBall(ICpuBat bat)
        {
            pressureCalculator.RecordPlayerHitBall(bat);
            frustrationCalculator.RecordShot();
            energyCalculator.RecordShot();
        }

        /// <summary>
        /// After each point, frustration starts again from zero and part of the tiredness since the
        /// last point is recovered. RecordGameComplete applies the game-end break instead.
        /// </summary>
        public void RecordPointComplete()
        {
            frustrationCalculator.Reset();
            energyCalculator.ShortBreakTaken();
        }

        public void Resume()
        {
            pressureCalculator.Resume();
        }
    }

    public class CpuShotTracker
    {
        private readonly float patience;
        private int shotCount;

        public CpuShotTracker(float patience)
        {
            this.patience = patience;
        }

        /// <summary>
        /// Each shot adds (1 - patience) / 20 after Collar(0, 1), with patience used unscaled. A
        /// patience of 0.6 adds 0.02 per shot, so 50 shots reach 1.0.
        /// </summary>
        public float Frustration { get { return shotCount * ((1f - patience) / 20f).Collar(0f, 1f); } }

        public void RecordShot()
        {
            shotCount++;
        }

        public void Reset()
        {
            shotCount = 0;
        }
    }

	public static class CpuShotExtensions
    {
        public static T GetRandom<T>(this IList<T> list)
        {
            // An empty list yields the type's default value. Otherwise Unity's integer
            // Random.Range excludes its upper bound, so every index from 0 to Count - 1 can be
            // picked.
            if (list.Count == 0) return default(T);

            var index = Random.Range(0, list.Count);
            return list[index];
        }

        //When passing a low f, this should always fail
        public static bool IsNotEnough(this float f)
        {
            // True when a roll from 0 to 1 exceeds f. An f of 0.2 gives true for about 80 percent
            // of calls, and an f of 1 or more never does.
            return Random.Range(0f, 1f) > f;
        }

        public static bool RandomBoolFromUnitScale(this float f)
        {
            // Draws from a range whose bounds are f mapped with bounds -1 to 0 and 0 to 1, and
            // returns true when the draw is zero or above.
            var min = f.UnitScaleToRange(-1f, 0f);
            var max = f.UnitScaleToRange(0f, 1f);

            return Random.Range(min, max) >= 0f;
        }

        public static Weighted<ICpuReturnPatternFactory> Weighted(this ICpuReturnPatternFactory t, int weight)
        {
            return new Weighted<ICpuReturnPatternFactory>(weight, t);
        }

        public static Weighted<ICpuReturnShotFactory> Weighted(this ICpuReturnShotFactory t, int weight)
        {
            return new Weighted<ICpuReturnShotFactory>(weight, t);
        }

        public static Weighted<ICpuServicePatternFactory> Weighted(this ICpuServicePatternFactory t, int weight)
        {
            return new Weighted<ICpuServicePatternFactory>(weight, t);
        }

        public static Weighted<ICpuServiceShotFactory> Weighted(this ICpuServiceShotFactory t, int weight)
        {
            return new Weighted<ICpuServiceShotFactory>(weight, t);
        }
    }

    public class FrustrationCalculator : IFrustrationCalculator
    {
        private readonly float patience;
        private int shotCount;

        public FrustrationCalculator(float patience)
        {
            // Patience is scaled with bounds 0 and 0.9. The remaining 1 - patience, divided by 5,
            // is the frustration each recorded shot adds, with no cap.
            this.patience = patience.UnitScaleToRange(0f, 0.9f);
        }

        public float Frustration { get { return shotCount * ((1f - patience) / 5f); } }

        public void RecordShot()
        {
            shotCount++;
        }

        public void Reset()
        {
            shotCount = 0;
        }
    }

    public class MatchScenarioCalculator : IScenarioCalculator
    {
        public Scenario Calculate(
            Vector3 ball,
            Vector3? bouncePos,
            Vector3? strikePos,
            int endMultiplier,
            ICpuPlayerAttributes attributes,
            ServiceType? serviceType)
        {
            // A missing bounce or strike position defaults to (0, 2.498, 2.248 times
            // endMultiplier), so the z sign follows the end being played.
            var bounce = bouncePos ?? new Vector3(0, 2.498f, 2.248f * endMultiplier);
            var strike = strikePos ?? new Vector3(0, 2.498f, 2.248f * endMultiplier);
            var pressure = attributes.Pressure;

            // Bounce x sets Centre when |x| is 1.5 or less and Edge when |x| is over 2, so values
            // from 1.5 to 2 set neither. Left and Right compare x with 1.5 times endMultiplier: at
            // endMultiplier -1 a bounce at x 0 is Right, while at 1 it is Left and also Centre.
            // Frustrated needs frustration of 1 or more. A single Pressure read keeps the three
            // pressure flags consistent.
            return new Scenario(ball, bounce, strike, endMultiplier, serviceType)
            {
                Baseline = bounce.z.Abs() > 3.9959998f,
                Centre = bounce.x.Abs() <= 1.5f,
                Edge = bounce.x.Abs() > 2,
                ExtremeLeft = ball.x < -3.5f,
                ExtremeRight = ball.x > 3.5f,
                High = ball.y > 3.704f,
                Low = ball.y < 3.204f,
                NearNetLow = false,
                Net = bounce.z.Abs() < 1.8f,
                Left = bounce.x < 1.5f * endMultiplier,
                Right = bounce.x > 1.5f * endMultiplier,

                Frustrated = attributes.Frustration >= 1,
                UnderPressure = pressure.UnderPressure,
                UnderPressureX = pressure.UnderPressure && pressure.InX,
                UnderPressureZ = pressure.UnderPressure && pressure.InZ
            }.With((s) =>
            {
                // Set after construction because it reuses the initialised Low flag: true for a
                // low ball whose bounce has |z| under 0.8.
                s.NearNetLow = s.Low && bounce.z.Abs() < 0.8f;
            });
        }
    }

	/// <summary>
	/// Opponent character whose shot and pattern lists can be replaced after construction. Its
	/// arguments go to the base constructor in a different order, with returns before
	/// returnPatterns and the scenario calculator last.
	/// </summary>
	public class MutableCpuPlayerCharacter : CpuPlayerCharacter
    {
        public MutableCpuPlayerCharacter(
            ICpuPlayerSkills skills,
            IScenarioCalculator scenarioCalculator,
            IReturnPositionEstimater returnPositionEstimater,
            WeightedList<ICpuServicePatternFactory> servicePatterns,
            WeightedList<ICpuServiceShotFactory> services,
            WeightedList<ICpuReturnPatternFactory> returnPatterns,
            WeightedList<ICpuReturnShotFactory> returns,
            WeightedList<ICpuReturnShotFactory> killerReturns = null,
            IEnumerable<BreakOut> guaranteedBreakOuts = null,
            IEnumerable<BreakOut> possibleBreakOuts = null)
            : base(
                skills,
                returnPositionEstimater,
                servicePatterns,
                services,
                returns,
                returnPatterns,
                killerReturns,
                guaranteedBreakOuts,
                possibleBreakOuts,
                scenarioCalculator)
        {
            WaitingPosition = new Vector3(0, 3.5f, 5.5f);
        }

        public IList<BreakOut> BreakOuts { get { return breakouts; } }

        public WeightedList<ICpuReturnPatternFactory> ReturnPatterns
        {
            get { return returnPatterns; }
            set { returnPatterns = value; }
        }

        public WeightedList<ICpuReturnShotFactory> Returns
        {
            get { return returns; }
            set { returns = value; }
        }

        public WeightedList<ICpuServiceShotFactory> Services
        {
            get { return services; }
            set { services = value; }
        }

        public Vector3 WaitingPosition { get; set; }

        /// <summary>
        /// Multiplies the waiting position's z by endMultiplier, so with the default position and
        /// endMultiplier -1 the CPU waits at z -5.5.
        /// </summary>
        public override Vector3? GetWaitingPosition(int endMultiplier)
        {
            return WaitingPosition.SetZ(z => z * endMultiplier);
        }
    }

	public class Scenario
    {
        public Scenario(Vector3 ballPos, Vector3 ballBouncePos, Vector3 ballStrikePos, int endMultiplier, ServiceType? serviceType)
        {
            BallPos = ballPos;
            BallBouncePos = ballBouncePos;
            BallStrikePos = ballStrikePos;
            EndMultiplier = endMultiplier;
            ServiceType = serviceType;
        }

        public Vector3 BallBouncePos { get; private set; }

        public Vector3 BallPos { get; private set; }

        public Vector3 BallStrikePos { get; private set; }

        //Ball bounce position
        public bool Baseline { get; set; }

        public bool Centre { get; set; }
        public bool Edge { get; set; }
        public int EndMultiplier { get; private set; }

        //Ball pos
        public bool ExtremeLeft { get; set; }

        public bool ExtremeRight { get; set; }
        public bool Frustrated { get; set; }
        public bool High { get; set; }
        public bool Left { get; set; }
        public bool Low { get; set; }
        public bool NearNetLow { get; set; }
        public bool Net { get; set; }
        public Sides OtherSide { get { switch (Side) { case Sides.Left: return Sides.Right; case Sides.Right: return Sides.Left; default: return Side; } } }
        public bool Right { get; set; }
        public ServiceType? ServiceType { get; private set; }

        public Sides Side
        {
            get
            {
                // Checked in order, so a bounce flagged both Centre and Left reports Centre. Any
                // is returned only when none of the three is set.
                if (Centre) return Sides.Centre;
                if (Left) return Sides.Left;
                if (Right) return Sides.Right;

                return Sides.Any;
            }
        }

        public bool UnderPressure { get; set; }
        public bool UnderPressureX { get; set; }
        public bool UnderPressureZ { get; set; }

        public string Describe()
        {
            var b = new System.Text.StringBuilder();
            if (Baseline) b.Append("Baseline ");
            if (Centre) b.Append("Centre ");
            if (Edge) b.Append("Edge ");
            if (ExtremeLeft) b.Append("ExtremeLeft ");
            if (ExtremeRight) b.Append("ExtremeRight ");
            if (Frustrated) b.Append("Frustrated ");
            if (High) b.Append("High ");
            if (Left) b.Append("Left ");
            if (Low) b.Append("Low ");
            if (NearNetLow) b.Append("NearNet ");
            if (Net) b.Append("Net ");
            if (Right) b.Append("Right ");
            if (UnderPressure) b.Append("UnderPressure ");
            if (UnderPressureX) b.Append("X ");
            if (UnderPressureZ) b.Append("Z ");

            // Joins the names of the set flags with " | ", so Baseline and Left give "Baseline |
            // Left". NearNetLow prints as NearNet and the pressure axes as X and Z.
            return b.ToString().TrimEnd().Replace(" ", " | ");
        }
    }

    public class TirednessCalculator : IEnergyCalculator
    {
        private readonly float shotCost;
        private float costBetweenBreaks;

        public TirednessCalculator(float fitness)
        {
            shotCost = fitness.UnitScaleToRange(0.02f, 0.005f);
        }

        public float Tiredness { get; private set; }
        public float TirednessMultiplier { get { return (1f - Tiredness).Collar(0.01f, 1f); } }

        public void BreakTaken()
        {
            // A game-end break keeps a quarter of the tiredness, so 0.4 becomes 0.1, and it leaves
            // costBetweenBreaks unchanged.
            Tiredness = (Tiredness * 0.25f).Floor(0);
        }

        public void RecordShot()
        {
            // Tiredness is capped at 1, while costBetweenBreaks keeps the full uncapped sum since
            // the last short break.
            Tiredness = (Tiredness + shotCost).Cap(1f);
            costBetweenBreaks += shotCost;
        }

        public void ShortBreakTaken()
        {
            // Recovers 30 percent of what was spent since the last short break: 20 shots at 0.01
            // add 0.2, and the break removes 0.06.
            Tiredness = (Tiredness - (costBetweenBreaks * 0.3f)).Floor(0);
            costBetweenBreaks = 0;
        }
    }
}
