/*
 * Tuning values for several power-up kinds. Fixed spawn vectors and random-range properties supply
 * ready numbers. Most nested classes hold plain public static float fields that are never assigned
 * here and stay mutable, so whatever assigns them sets the value every reader sees.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class PowerUpConstants
    {
        public static class Swiper
        {
            public static class Spawn
            {
                public static readonly Vector3 Position = new Vector3(0, 3.5f, 5.5f);

                /// <summary>
                /// Passes Position to JB with a lambda that multiplies its argument by multiply;
                /// for example, with multiply = -1 the lambda turns 5.5 into -5.5.
                /// </summary>
                public static Vector3 Offset(int multiply) {
                    return Position.JB(a => a*multiply);
                }

                public static Vector3 Roll(int multiply = 1) {
                    // A new roll in [-2, 2] is drawn on every call and handed with the offset to
                    // HB, so results differ between calls.
                    var roll = UnityEngine.Random.Range(-2f, 2f);
                    return Offset(multiply).HB(roll);
                }
            }
        }

        public static class Pusher
        {
            public static class Spawn
            {
                public static readonly Vector3 Position = new Vector3(0, 3.37f, -6);
            }
        }

        public static class Poacher
        {
            /// <summary>
            /// These five fields, like every unassigned float below, hold 0 until something assigns
            /// them.
            /// </summary>
            public static float SpawnDelay;
            public static float SpawnInterval;
            public static float MinSpeed;
            public static float MaxSpeed;
            public static float Elevation;

            /// <summary>
            /// Each getter draws a fresh value from UnityEngine.Random.Range, which is inclusive at
            /// both ends, on every read. When one value must be reused, read it once and keep it.
            /// </summary>
            public static float SpawnSide { get { return UnityEngine.Random.Range(-1f, 1f); } }

            public static float FromLeftField { get { return UnityEngine.Random.Range(2f, 3.4959998f); } }

            /// <summary>
            /// NearRand and FarRand mirror each other around zero, at [-2.3, -1.8] and [1.8, 2.3],
            /// and never cross it.
            /// </summary>
            public static float NearRand { get { return UnityEngine.Random.Range(-2.3f, -1.8f); } }

            public static float FarRand { get { return UnityEngine.Random.Range(1.8f, 2.3f); } }

            /// <summary>
            /// Landing shares the ±2.3 bounds that SlideInFromLeft passes to EB. Depth shares the
            /// 4.296 upper figure that Falling passes to EB.
            /// </summary>
            public static float Landing { get { return UnityEngine.Random.Range(-2.3f, 2.3f); } }

            public static float Depth { get { return UnityEngine.Random.Range(0.5f, 4.296f); } }

            public static float SlideInFromLeft(float pos) {
                return pos.EB(-2.3f, 2.3f);
            }

            public static float Falling(float pos) {
                var bounded = pos.AB().EB(0, 4.296f)*pos.RB();
                return bounded;
            }

            public static class Serve
            {
                public static float PlayerSetSpawn;
                public static float PlayerSetOpposition;
                public static float PlayerSetMid;
            }
        }

        public static class ReplayBack
        {
            public static float SpawnNearPlayer;
            public static float SpawnBehindPlayer;

            public static class Rebound
            {
                public static class Serve
                {
                    public static float Player;
                    public static float Opposing;
                    public static float Mid;
                }

                public static class Return
                {
                    public static float Player;
                    public static float Opposing;
                    public static float Mid;
                }
            }
        }

        public static class Lob
        {
            public static float MinHeight;
            public static float MaxHeight;
            public static float MinSpeed;
            public static float MaxSpeed;
            public static float MinDepth;
            public static float MaxDepth;
            public static float Delay;
        }

        public static class Smash
        {
            public static class Spawn
            {
                public static float Near;
                public static float Far;
            }

            public static class Hit
            {
                public static float MinSpeed;
                public static float MaxSpeed;
                public static float MinHeight;
                public static float MaxHeight;
                public static float Delay;

                public static class Spin
                {
                    public static float MinX;
                    public static float MaxX;
                    public static float MinY;
                    public static float MaxY;
                }
            }

            public static class Block
            {
                public static float MinSpeed;
                public static float MaxSpeed;
                public static float MinHeight;
                public static float MaxHeight;

                public static class Spin
                {
                    public static float X;
                    public static float Y;
                    public static float Z;
                }
            }
        }
    }
}
