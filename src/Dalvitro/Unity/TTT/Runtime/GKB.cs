/*
 * Turns the difference between two anchor points into swing values for a JFD. QB takes anchor.MB
 * minus anchor.NB, and MeasureMagnitude divides a length measured from it by a per-device limit.
 * The result passes through GK.EB with 0 and 1 and sets the back vector and a second factor. The
 * limit is looked up once, in the static constructor, and stays null when FBB.BB is not an ANF or
 * its VC string matches no case. QB stores delta and magnitude in fields that ToString later
 * prints.
 */
using UnityEngine;
using Lanrimex.Core;
using Screen = UnityEngine.Screen;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>Basic swing behavior for an iron stick.</summary>
    public sealed class GKB : FKB
    {
        #region Internal

        private static readonly float? SpeedLimitForDevice;
        private Vector3                 delta;
        private float                   magnitude;

        static GKB()
        {
            var current = FBB.BB;
            if (current is ANF)
                SpeedLimitForDevice = GetSpeedLimit(current.VC);
        }

        /// <summary> (Re)defines the swing action. </summary>
        public JFD QB(
            Vector3 source,
            VKD     target,
            ZJC     anchor
            )
        {
            delta     = anchor.MB - anchor.NB;
            magnitude = GK.EB(MeasureMagnitude(delta), 0f, 1f);

            var direction = delta.normalized;
            // direction is normalized, so the x entry stays between -4 and 4 and is 0 for a zero
            // delta. y and z come from GK.WB with magnitude and the pairs -3/-15 and 9/16.
            var back = new Vector3(
                direction.x * 4f,
                GK.WB(magnitude, -3f, -15f),
                GK.WB(magnitude, 9f, 16f)
            );

            var back2high = GK.WB(magnitude, 0.6f, 0.21f);

            var result = new JFD(back, Vector3.zero, magnitude, 3.5f, null, back2high);

            return result;
        }

        /// <summary> Stringify </summary>
        public override string ToString()
        {
            // Reflects the last QB call; before any call it shows 0 and a zero delta. The format
            // left-aligns the type name in 11 characters and prints magnitude with two decimals.
            return JK.BB(
                "{0,-11} -  Magnitude: {1:F2}   Delta: {2}",
                ID.AB(GetType()),
                magnitude,
                LK.MB(delta, 5, 3)
            );
        }

        private static float MeasureMagnitude(Vector3 delta)
        {
            var magnitude = LK.CB(LK.IB(delta, 0f)).magnitude;



            TOB.ROB
                .GB("DM:" + GK.JB(magnitude, 3, 2));

            if (SpeedLimitForDevice == null) // Fallback
            {
                // Without a device limit the length is divided by FBB.BB.SC and scaled by 4.8: a
                // length of 300 with SC 2 gives 720.
                return magnitude / FBB.BB.SC * 4.8f;
            }

            // A length of 145 against a limit of 290 gives 0.5.
            return magnitude / SpeedLimitForDevice.Value;
        }

        private static float? GetSpeedLimit(string device)
        {
            switch (device)
            {
                case "iPhone 4s":
                    return 250f;
                case "iPad 2":
                case "iPad mini":
                    return 290f;
                case "iPhone 5":
                case "iPhone 5c":
                case "iPhone 5s":
                    return 250f;
                case "iPhone 6":
                case "iPhone 6 Plus":
                    // Screen.height is read only once, when the static constructor runs: a height
                    // of 1334 gives about 521.1.
                    return Screen.height / 2.56f;
                case "iPad mini 2":
                case "iPad mini 3":
                case "iPad 3":
                case "iPad 4":
                case "iPad Air":
                case "iPad Air 2":
                    return 580f;

                default:
                    return null;
            }
        }

        #endregion
    }
}
