/*
 * Holds the per-ball state that match code reads and writes during a rally: spin vectors, target
 * and strike positions, bounciness, serve type, and the hit callback. Awake installs a no-op
 * HitByBat and a fresh shadow animator, so both are usable before any shot. Reset clears the
 * shot-specific fields and stops any top spinner, but leaves Id, Bounciness, MaxBounciness,
 * BoostApplied, BouncePos, ServiceType, StrikeAngle, TopSpin and TempDisableSpin untouched.
 * Spinner and TopSpinner fall back to null-object spinners, so callers never need a null check.
 * Dispose releases the spinners, shadow and sound effects.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
    using System;
    using System.Reflection;
    using Controllers;
    using Controllers.CpuScripts;
    using Design;
    using Dalvitro.Unity.Widgets;
    using UnityEngine;
using Dalvitro.Unity.Extensions;
    using Object = UnityEngine.Object;

    public class BallData : MonoBehaviour
    {
        private IBallSpinner spinner;
        private ITopSpinner topSpinner;

        [UsedImplicitly]
        [Obfuscation(Feature = "renaming")]
        public void Awake()
        {
            // A no-op delegate lets callers invoke HitByBat without a null check. After Dispose
            // sets it to null, that no longer holds.
            HitByBat = a => { };
            ShadowAnimator = new BallShadowAnimator();
        }

        public void Reset()
        {
            // Tests the field instead of the property, so a NullTopSpinner is not created just to
            // be stopped.
            if (topSpinner != null)
            {
                topSpinner.Stop();
                // Clearing the field makes the next TopSpinner read return a fresh NullTopSpinner.
                topSpinner = null;
            }

            NextTableBounceBounciness = null;
            HitByBat = a => { };
            LaunchVelocityVector = null;
            Spin = Vector3.zero;
            SpinTargetPosition = null;
            StrikePosition = null;
            TargetPosition = null;
            TotalSpin = Vector3.zero;
        }

        public Action<IBall> HitByBat { get; set; }
        public IInstance Shadow { get; set; }

        public IBallSpinner Spinner
        {
            // Creates the null-object spinner lazily and caches it, so later reads return the same
            // instance until a setter replaces it.
            get { return spinner ?? (spinner = new NullBallSpinner()); }
            set { spinner = value; }
        }

        public ITopSpinner TopSpinner
        {
            get { return topSpinner ?? (topSpinner = new NullTopSpinner()); }
            set { topSpinner = value; }
        }

        public int? Id { get; set; }
        public float Bounciness { get; set; }
        public bool BoostApplied { get; set; }
        public Vector3? BouncePos { get; set; }
        public Vector3? LaunchVelocityVector { get; set; }
        public float MaxBounciness { get; set; }
        public float? NextTableBounceBounciness { get; set; }
        public ServiceType? ServiceType { get; set; }
        public BallSfx Sfx { get; set; }
        public IBallShadowAnimator ShadowAnimator { get; set; }
        public Vector3 Spin { get; set; }
        public Vector3? SpinTargetPosition { get; set; }
        public float? StrikeAngle { get; set; }
        public Vector3? StrikePosition { get; set; }
        public Vector3? TargetPosition { get; set; }
        public bool TempDisableSpin { get; set; }
        public Vector3? TopSpin { get; set; }
        public Vector3 TotalSpin { get; set; }

        public void Dispose()
        {
            // Goes through the backing fields, so spinners that were never read are not created
            // just to be disposed.
            spinner.DisposeIfNotNull();
            topSpinner.DisposeIfNotNull();
            HitByBat = null;
            Shadow.DisposeIfNotNull();
            Sfx.DisposeIfNotNull();
        }
    }
}
