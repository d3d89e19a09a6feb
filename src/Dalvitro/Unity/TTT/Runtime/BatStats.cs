/*
 * Maps a numeric bat id to a fixed set of bat parameters. GetBat builds a new BatStats on each
 * call from a hard-coded table: ids 1 to 8 are the regular bats, 100 to 103 are custom bats, and
 * every other id falls back to a default bat. Each instance holds ball scales, play area width,
 * table length, accuracy, spin strengths, a skin index, an alternate skin id, a name and a
 * description. The private constructor sets all of these once, and outside code can only read
 * them. BatsCount is a separate fixed count that callers use alongside GetBat.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// GetBat is the only way to get an instance, since the sole constructor is private.
    /// </summary>
    public sealed class BatStats
    {
        #region ---------- CONSTRUCTORS ----------

        /// <summary>
        /// Arguments are positional, and their order differs from the order of assignment below, so
        /// each row in GetBat must follow this list: serve ball scale, play ball scale, play area
        /// width, table length, name, skin, alternate skin id, accuracy, top spin, back spin,
        /// description.
        /// </summary>
        private BatStats(
            float p_serveBallScale,
            float p_playBallScale,
            float p_playAreaWidth,
            float p_pingPongTableLength,
            string p_batName,
            int p_skin,
            int p_PPT_2019_batSkinId,
            float p_accuracy,
            float p_topSpinVelocity,
            float p_backSpinVelocity,
            string p_description)
        {
            // This is the only place the private setters are written, so a bat cannot change after
            // GetBat returns it.
            Skin = p_skin;
            Name = p_batName;
            Description = p_description;
            PPT_2019_BatSkinId = p_PPT_2019_batSkinId;
            Accuracy = p_accuracy;
            TopSpinVelocity = p_topSpinVelocity;
            BackSpinVelocity = p_backSpinVelocity;
            ServeBallScale = p_serveBallScale;
            PlayBallScale = p_playBallScale;
            PlayAreaWidth = p_playAreaWidth;
            PingPongTableLength = p_pingPongTableLength;
        }
        #endregion

        #region ---------- STATIC METHODS ----------

        /// <summary>
        /// The value is fixed and is not derived from GetBat. The skin indices in that table run
        /// from 0 to 8, which is nine values, so this number and the table must be kept in step by
        /// hand.
        /// </summary>
        public static int BatsCount => 9;

        /// <summary>
        /// Returns a new object on every call, even for the same id, so two results never compare
        /// equal by reference. Unlisted ids, including zero and negative values, do not throw and
        /// get the default bat.
        /// </summary>
        public static BatStats GetBat(int batId)
        {
            switch (batId)
            {
                // Reading a row, id 1 gives ServeBallScale 0.625, PlayBallScale 0.25,
                // PlayAreaWidth 0.25, PingPongTableLength 2.5, Skin 1, PPT_2019_BatSkinId 0,
                // Accuracy 2.5, TopSpinVelocity 1 and BackSpinVelocity 1.
                case 1:
                    return
                        new BatStats(0.625f, 0.25f, 0.25f, 2.5f, "RAPID 5", 1, 0, 2.5f, 1, 1,
                            "the Rapid 5 is a basic 3-ply blade with low-spin rubbers but plenty of control.");
                case 2:
                    return
                        new BatStats(0.625f, 0.375f, 0.25f, 1.7f, "ATTACK 60", 2, 0, 2.5f, 1.5f, 1,
                            "the Attack 60 has a 3-ply blade with faster rubbers promoting aggressive play.");
                case 3:
                    return
                        new BatStats(0.375f, 0.5f, 0.5f, 1.5f, "SOLID 100", 3, 1, 1.5f, 2, 2,
                            "step your game up a notch with a 5-ply blade and more advanced rubbers.");
                case 4:
                    return
                        new BatStats(0.5f, 0.625f, 0.65f, 1.4f, "SLICK 170", 4, 1, 2, 2.5f, 3,
                            "pretty slick - it's a 5-ply high-spin bat, with moderate speed and control.");
                case 5:
                    return
                        new BatStats(0.625f, 0.75f, 0.5f, 1.4f, "ZING 195", 5, 1, 2.5f, 3, 2,
                            "watch that ball zing!! 5-ply, it's an attacker's dream but at the expense of spin.");
                case 6:
                    return
                        new BatStats(0.5f, 0.75f, 0.75f, 1.4f, "LOOPY 222", 6, 2, 2, 3, 4,
                            "a professional 7-ply blade, with super spinny rubbers to outsmart your opponents.");
                case 7:
                    return
                        new BatStats(0.875f, 0.8f, 0.5f, 1.4f, "SMASH 313", 7, 2, 3.5f, 3.5f, 2.5f,
                            "a full power 7-ply bat and it really shows - this thing is quick... smash it!!!");
                // Id 8 has the largest ball scales, play area width, accuracy and spins in the
                // table, and the shortest table length. Ids 100 to 103 below copy its numbers
                // exactly.
                case 8:
                    return
                        new BatStats(1, 1.1f, 0.8f, 1.3f, "the CREAM", 8, 2, 4, 4, 4,
                            "the 'bat that got the cream'. 7-ply, top speed, high spin, and good control.  Nice!");


                // The custom ids share every numeric value with id 8 but take Skin 2, 7, 4 and 6
                // in turn. They look like the regular bats with those skin indices while playing
                // like id 8.
                case 100: // LH 1
                    return
                        new BatStats(1, 1.1f, 0.8f, 1.3f, "LH1 Special", 2, 2, 4, 4, 4,
                            "a custom bat for Little House I  - it behaves like the Cream but looks like a lesser bat.");
                case 101: // LH2
                    return
                        new BatStats(1, 1.1f, 0.8f, 1.3f, "LH2 Special", 7, 2, 4, 4, 4,
                            "a custom bat for Little House II - it behaves like the Cream but looks like a lesser bat.");
                case 102: // HT1
                    return
                        new BatStats(1, 1.1f, 0.8f, 1.3f, "HT1 Special", 4, 2, 4, 4, 4,
                            "a custom bat for Half Table I  - it behaves like the Cream but looks like a lesser bat.");
                case 103: // HT2
                    return
                        new BatStats(1, 1.1f, 0.8f, 1.3f, "HT2 Special", 6, 2, 4, 4, 4,
                            "a custom bat for Half Table II - it behaves like the Cream but looks like a lesser bat.");


                // Reached by any unlisted id, such as 0 or 9 to 99. It is the only row with Skin
                // 0, and it has the smallest play ball scale, area width and spins, and the
                // longest table length.
                default:
                    return
                        new BatStats(0.75f, 0.125f, 0.125f, 3, "lost & found", 0, 0, 3, 0.5f, 0.5f,
                            "wow! where did you dig up that old fossil!? ...win in career mode to unlock some better bats!");
            }
        }
        #endregion

        #region ---------- AUTO PROPERTIES ----------

        #region int

        /// <summary>
        ///     The skin index of this bat.
        /// </summary>
        public int Skin { get; private set; }

        /// <summary>
        ///     The PPT 'script'-era skin id of this bat.
        /// </summary>
        public int PPT_2019_BatSkinId { get; private set; }
        #endregion

        #region string

        /// <summary>
        ///     The name for this bat.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        ///     A description for this bat.
        /// </summary>
        public string Description { get; private set; }
        #endregion

        #region float

        /// <summary>
        ///     A degree of of control for this bat.
        /// </summary>
        public float Accuracy { get; private set; }

        /// <summary>
        ///     How much top-spin the bat creates in the ball.
        /// </summary>
        public float TopSpinVelocity { get; private set; }

        /// <summary>
        ///     How much back-spin the bat creates in the ball.
        /// </summary>
        public float BackSpinVelocity { get; private set; }

        /// <summary>
        ///     The ball size while Serving.
        /// </summary>
        public float ServeBallScale { get; private set; }

        /// <summary>
        ///     The ball size during a game.
        /// </summary>
        public float PlayBallScale { get; private set; }

        /// <summary>
        ///     The width of the play area.
        /// </summary>
        public float PlayAreaWidth { get; private set; }

        /// <summary>
        ///     The length of the ping pong table.
        /// </summary>
        public float PingPongTableLength { get; private set; }
        #endregion
        #endregion
    }
}
