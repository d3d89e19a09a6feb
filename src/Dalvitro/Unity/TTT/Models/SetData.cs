/*
 * Fixed 3D reference coordinates for the table, net, bats, folded table and squares layout, plus
 * random points and clamps over the table surface. Z = 0 is the net plane: the CPU bat starts at
 * positive Z and the human bat at negative Z, and GetStartingPosition moves the CPU bat to an end
 * by multiplying Z.
 */
using Dalvitro.Unity.Extensions;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Dalvitro.Unity.TTT.Models
{
    /// <summary>
    /// Reference points in the 3D scene applicable primarily for testing. (In the match
    /// proper, these statics are available in <see cref="WorldModel"/>).
    /// </summary>
    public static class SetData
    {
        public static class Table
        {
            public const float Left = -2.5f;

            public const float Right = 2.5f;

            public const float SideAbs = 2.5f;

            /// <summary>
            /// The net's Bottom at 2.502 sits just above this surface height.
            /// </summary>
            public const float Surface = 2.498f;

            /// <summary>
            /// Equals Right − Left: 2.5 − (−2.5) = 5; SideAbs is half of it.
            /// </summary>
            public const float Width = 5f;

            public static class Ends
            {
                /// <summary>
                /// Half of Z1: 4.496 / 2 = 2.248.
                /// </summary>
                public const float Mid = 2.248f;

                public const float Z0 = 0f;

                public const float Z1 = 4.496f;
            }

            /// <summary>
            /// Unity's float Random.Range includes both ends, so the value can be exactly −1 or 1.
            /// </summary>
            public static float RandomCentreX => Random.Range(-1f, 1f);

            /// <summary>
            /// The upper bound is Z1 less 1 (4.496 − 1), stored as a float.
            /// </summary>
            public static float RandomCentreZ => Random.Range(2f, 3.4959998f);

            /// <summary>
            /// Lies 0.2 to 0.7 in from the left edge at −2.5; RandomRight mirrors it.
            /// </summary>
            public static float RandomLeft => Random.Range(-2.3f, -1.8f);

            public static float RandomRight => Random.Range(1.8f, 2.3f);

            /// <summary>
            /// Keeps 0.2 clear of each side edge at ±2.5.
            /// </summary>
            public static float RandomX => Random.Range(-2.3f, 2.3f);

            /// <summary>
            /// Starts 0.5 from the net and stops 0.2 short of the far end at 4.496.
            /// </summary>
            public static float RandomZ => Random.Range(0.5f, 4.296f);

            /// <summary>
            /// Passes x to Collar with the same ±2.3 bounds RandomX uses.
            /// </summary>
            public static float ConstrainX(float x) => x.Collar(-2.3f, 2.3f);

            /// <summary>
            /// Applies Collar to |z| and restores the sign afterwards, so the same 0 to 4.296 limit
            /// serves both halves; z = −5 becomes Collar(5, 0, 4.296) × z.Sign().
            /// </summary>
            public static float ConstrainZ(float z) => (z.Abs().Collar(0f, 4.296f) * z.Sign());
        }

        public static class Cpu
        {
            public static class Bat
            {
                /// <summary>
                /// Above the surface (2.498) and beyond the far end (4.496).
                /// </summary>
                public static readonly Vector3 StartingPosition = new Vector3(0f, 3.5f, 5.5f);

                /// <summary>
                /// Multiplies the Z of StartingPosition by endMultiplier through SetZ; with −1, the
                /// Z of 5.5 becomes −5.5, the opposite end.
                /// </summary>
                public static Vector3 GetStartingPosition(int endMultiplier)
                {
                    return StartingPosition.SetZ(z => z * endMultiplier);
                }

                /// <summary>
                /// Replaces X with a random value in −2 to 2; the default multiplier of 1 keeps the
                /// positive-Z end.
                /// </summary>
                public static Vector3 GetRandomStartingPosition(int endMultiplier = 1)
                {
                    float x = Random.Range(-2f, 2f);

                    return GetStartingPosition(endMultiplier).SetX(x);
                }
            }
        }

        public static class Human
        {
            public static class Bat
            {
                /// <summary>
                /// On the negative-Z side, slightly lower than the CPU start (3.37 against 3.5) and
                /// farther out (6 against 5.5).
                /// </summary>
                public static readonly Vector3 StartingPosition = new Vector3(0f, 3.37f, -6f);
            }
        }

        /// <summary>
        /// Upright far half spans heights from the surface (2.498) to 5.5 at Z 0.146; the near half
        /// keeps the flat table's extent, mirrored to negative Z.
        /// </summary>
        public static class FoldedTable
        {
            public const float Left = -2.5f;

            public const float Right = 2.5f;

            public static class Ends
            {
                public static class Far
                {
                    public const float Bot = 2.498f;

                    public const float Top = 5.5f;

                    public const float Z = 0.146f;
                }

                public static class Near
                {
                    public const float Surface = 2.498f;

                    public const float Z0 = 0f;

                    /// <summary>
                    /// Mirrors Table.Ends.Z1 on the negative side.
                    /// </summary>
                    public const float Z1 = -4.496f;
                }
            }
        }

        public static class Net
        {
            public const float Bottom = 2.502f;

            /// <summary>
            /// Equals Top − Bottom: 3.004 − 2.502 = 0.502, as stored in float.
            /// </summary>
            public const float Height = 0.50199986f;

            public const float Left = -3.078f;

            public const float Right = 3.078f;

            public const float Top = 3.004f;

            /// <summary>
            /// Equals Right − Left: 2 × 3.078 = 6.156, overhanging each table side by 0.578.
            /// </summary>
            public const float Width = 6.156f;

            public const float Z = 0.0f;
        }

        public static class Squares
        {
            /// <summary>
            /// Absolute Z distances from the net; FarTable.Ends uses them as positive Z and
            /// NearTable.Ends as negative.
            /// </summary>
            public static class EndsAbs
            {
                public const float Z0 = 2.65f;

                public const float Z1 = 4.496f;
            }

            public static class FarTable
            {
                public const float Left = -2f;

                public const float Mid = -1.3f;

                public const float Right = -0.6f;

                public const float Surface = 2.498f;

                /// <summary>
                /// Equals Right − Left: −0.6 − (−2) = 1.4, with Mid at −1.3 between them.
                /// </summary>
                public const float Width = 1.4f;

                public static class Ends
                {
                    /// <summary>
                    /// Despite its name, this is the Z span: 4.496 − 2.65 = 1.846.
                    /// </summary>
                    public const float Height = 1.8459997f;

                    /// <summary>
                    /// Midpoint of Z0 and Z1: (2.65 + 4.496) / 2 = 3.573.
                    /// </summary>
                    public const float Mid = 3.573f;

                    public const float Z0 = 2.65f;

                    public const float Z1 = 4.496f;
                }
            }

            /// <summary>
            /// Mirrors FarTable in both axes: positive X from 0.6 to 2 and negative Z.
            /// </summary>
            public static class NearTable
            {
                public const float Left = 0.6f;

                public const float Mid = 1.3f;

                public const float Right = 2f;

                public const float Surface = 2.498f;

                public static class Ends
                {
                    public const float Mid = -3.573f;

                    public const float Z0 = -2.65f;

                    public const float Z1 = -4.496f;
                }
            }
        }
    }
}
