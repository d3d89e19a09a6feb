/*
 * Chooses a target for an automatic ball and sets the travel-time range as a side effect. A low
 * batter near the centre line always gets an overpitched length; otherwise 7 in 10 balls go wide
 * of the bat with a normal length, and the rest follow the bat's x. Each length generator also
 * writes pitchLoose and looserStrokeFactor, which GetTravelTime blends by overallRating, so
 * GenerateTarget must run before GetTravelTime, as ApplyFixedForce does.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed partial class AutoBallV3 : AutoBallBase
    {
        private int looserStrokeFactor;
        private int pitchLoose;

        protected override float GetTravelTime(Batter batter)
        {
            return overallRating.Lerp(pitchLoose, looserStrokeFactor);
        }

        protected override Vector3 GenerateTarget(Batter batter)
        {
            float x, z;
            var position = batter.Position;
            if (position.y < 3.004f && position.z.Abs() < 1.5f)
            {
                x = batter.BatPosition.x;
                z = GenerateOverpitchedSpeed();
            }
            else if (UnityEngine.Random.Range(0, 10) > 2)
            {
                x = batter.BatPosition.x.Sign().Invert() * 2.5f;
                z = GenerateSpeed();
            }
            else
            {
                x = batter.BatPosition.x;
                if (position.z.Abs() < 1.5f)
                    z = GenerateOverpitchedSpeed();
                else
                    z = GenerateSpeed();
            }

            // Lengths are generated positive and their sign comes from the batter, e.g. a length
            // of 4 with Direction 1 becomes z = -4.
            z *= batter.Direction * -1;
            return new Vector3(Pitch.Instance.ClampX(x), 2.498f, Pitch.Instance.ClampZ(z));
        }

        private float GenerateSpeed()
        {
            pitchLoose = 10;
            looserStrokeFactor = 30;
            return UnityEngine.Random.Range(3.5f, 4.496f);
        }

        private float GenerateOverpitchedSpeed()
        {
            var speed = UnityEngine.Random.Range(overallRating.Lerp(1.5f, 0.5f), overallRating.Lerp(2.5f, 1f));
            ShakeApplied = overallRating.Lerp(0.7f, 0.45f);
            // Zero makes the ball NotCatchable, and the value stays for later bowls because
            // GenerateSpeed never resets it.
            fieldingFelicity = 0f;
            pitchLoose = 5;
            looserStrokeFactor = 3;
            return speed;
        }
    }
}
