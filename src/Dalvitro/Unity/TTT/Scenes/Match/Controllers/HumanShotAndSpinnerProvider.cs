/*
 * Bundles four factories that a match session calls to get the human player's service shot,
 * service spinner, return shot and return spinner. Each static method fixes a set for one kind of
 * event, and the public constructor lets a caller supply any other set. The members are functions,
 * not instances, so every call makes a new object.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    using System;
    using CareerEvents.AccuracyZones;
    using CareerEvents.HalfTable;
    using CareerEvents.Skittles;
    using Human;
    using Human.Shots;

    /// <summary>
    /// Provides shot and spinner factories for a match session.
    /// </summary>
    public class HumanShotAndSpinnerProvider
    {
        /// <summary>
        /// Accuracy zones, like half table and skittles, pairs a basic service with null spinners
        /// so no side spin is added; the return shot aims through a calculator built from the
        /// tolerance and the current zone target.
        /// </summary>
        public static HumanShotAndSpinnerProvider CreateForAccuracyZones(float tolerance, Func<ZoneTarget> getZoneTarget)
        {
            return new HumanShotAndSpinnerProvider(
                () => new BasicServiceShot(),
                () => new NullHumanBallSpinner(),
                () => new HumanReturnShot(new AccuracyZonesHumanTargetPositionCalculator(tolerance, getZoneTarget), null, new HumanTopSpinFactory()),
                () => new NullHumanBallSpinner());
        }

        public static HumanShotAndSpinnerProvider CreateForHalfTable(TargetsProvider targetsProvider)
        {
            return new HumanShotAndSpinnerProvider(
                () => new BasicServiceShot(),
                () => new NullHumanBallSpinner(),
                () => new HalfTableReturnShot(new HalfTableHumanTargetPositionCalculator(), targetsProvider),
                () => new NullHumanBallSpinner());
        }

        /// <summary>
        /// Little house and main game both use tossed services with the human spinners; they differ
        /// in the service shot type and the spinner arguments.
        /// </summary>
        public static HumanShotAndSpinnerProvider CreateForLittleHouse()
        {
            return new HumanShotAndSpinnerProvider(
                () => new LittleHouseTossedServiceShot(),
                () => new HumanServiceBallSpinner(4f, 4f),
                () => new HumanReturnShot(new HumanTargetPositionCalculator(), null, null),
                () => new HumanReturnBallSpinner());
        }

        public static HumanShotAndSpinnerProvider CreateForMainGame()
        {
            return new HumanShotAndSpinnerProvider(
                () => new TossedServiceShot(true),
                () => new HumanServiceBallSpinner(10f, 2.7f),
                () => new HumanReturnShot(new HumanTargetPositionCalculator(), null, null),
                () => new HumanReturnBallSpinner());
        }

        /// <summary>
        /// Skittles is the only set that passes both a target position adjuster and a top-spin
        /// factory to HumanReturnShot.
        /// </summary>
        public static HumanShotAndSpinnerProvider CreateForSkittles(SkittlesTargetPositionAdjuster targetPositionAdjuster)
        {
            return new HumanShotAndSpinnerProvider(
                () => new BasicServiceShot(),
                () => new NullHumanBallSpinner(),
                () => new HumanReturnShot(new SkittlesHumanTargetPositionCalculator(), targetPositionAdjuster, new SkittlesTopSpinFactory()),
                () => new NullHumanBallSpinner());
        }

        /// <summary>
        /// The caller supplies the return-shot factory, while the service shot and both spinners
        /// are fixed.
        /// </summary>
        public static HumanShotAndSpinnerProvider CreateForTimedEvent(Func<IHumanShot> returnShot)
        {
            return new HumanShotAndSpinnerProvider(
                () => new TossedServiceShot(false),
                () => new HumanServiceBallSpinner(4f, 2.5f),
                returnShot,
                () => new HumanReturnBallSpinner());
        }

        /// <summary>
        /// Arguments are stored as given, without checks.
        /// </summary>
        public HumanShotAndSpinnerProvider(
            Func<IHumanShot> serviceShot,
            Func<IHumanBallSpinner> serviceSideSpinner,
            Func<IHumanShot> returnShot,
            Func<IHumanBallSpinner> returnSideSpinner)
        {
            this.ServiceShot = serviceShot;
            this.ServiceSideSpinner = serviceSideSpinner;
            this.ReturnShot = returnShot;
            this.ReturnSideSpinner = returnSideSpinner;
        }   

        public Func<IHumanShot> ReturnShot { get; private set; }

        public Func<IHumanBallSpinner> ReturnSideSpinner { get; private set; }

        public Func<IHumanShot> ServiceShot { get; private set; }

        public Func<IHumanBallSpinner> ServiceSideSpinner { get; private set; }
    }
}
