/*
 * Builds state around info: a fixed role table, a JSF made from info.LB, player and info.SB, the
 * index HB of the role whose CB equals info.NB, the multi flag and ZGC.IB(info). RB and SB read
 * role fields by index, QB gives the highest index, and TB maps a value into 0..1. MB, NB and OB
 * read the static SXB.XB, not this instance.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using UnityEngine;

    public sealed class ZOF
    {
        private readonly WHB[] roles;

        /// <summary>
        /// Initializes a new instance of the <see cref="ZOF"/> class.
        /// </summary>
        public ZOF(HEB info, FIB player, bool multi = true)
        {
            IB = info;
            // roles must exist before SelectCurrent runs below.
            this.roles = this.CreateRoles();

            this.GB = new JSF(info.LB, player, info.SB);
            this.SelectCurrent(info.NB);

            this.KB = multi;
            this.JB = ZGC.IB(info);
        }

        public JSF GB { get; private set; }

        public int HB { get; private set; }

        public HEB IB { get; private set; }

        public ZGC JB { get; private set; }

        public bool KB { get; private set; }

        public string LB
        {
            get { return this.IB.OB; }
        }

        public string MB
        {
            get { return SXB.XB.ZB; }
        }

        public int NB
        {
            get { return SXB.XB.AB; }
        }

        public int OB
        {
            get { return SXB.XB.BB; }
        }

        public ushort PB
        {
            get { return this.IB.SB; }
        }

        /// <summary>
        /// Highest valid role index as a float; for example, 5 roles give 4 and an empty table
        /// gives -1.
        /// </summary>
        public float QB
        {
            get { return this.roles.Length - 1; }
        }

        /// <summary>
        /// index must be in 0..QB, or the array access throws.
        /// </summary>
        public ushort RB(int index)
        {
            return this.roles[index].CB;
        }

        public string SB(int index)
        {
            return this.roles[index].DB;
        }

        /// <summary>
        /// Returns 1 at or above the upper bound FG.BB(FG.BB(291)) and 0 at or below the lower
        /// bound -FG.BB(FG.BB(295)). Between them it subtracts the lower bound and divides by the
        /// width term on the last line, giving a linear ramp.
        /// </summary>
        public float TB(float value)
        {
            if (value >= FG.BB(FG.BB(291.0f)))
            {
                return 1.0f;
            }

            if (value <= -FG.BB(FG.BB(295.0f)))
            {
                return 0.0f;
            }

            return (value - -FG.BB(FG.BB(295.0f))) / FG.BB(FG.BB(291.0f - -FG.BB(FG.BB(295.0f))));
        }

        private WHB[] CreateRoles()
        {
            var info = MD.DB<UHB>();
            // The id list goes to UHB.DB as written; HB, QB, RB and SB all index into the array it
            // returns.
            return info.DB(new int[]
            {
                0,
                11,
                14,
                15,
                16,
                21,
                22,
                32,
                35,
                40,
                45,
                46,
                49,
                54,
                56,
                59,
                60,
                61,
                65,
                66,
                245,
                70,
                75,
                76,
                83,
                86,
                99,
                100,
                101,
                102,
                103,
                106,
                108,
                109,
                111,
                114,
                119,
                122,
                123,
                128,
                129,
                134,
                137,
                143,
                156,
                158,
                165,
                167,
                172,
                173,
                174,
                176,
                177,
                179,
                44,
                181,
                192,
                246,
                197,
                199,
                200,
                203,
                118,
                206,
                212,
                213,
                215,
                218,
                225,
                230,
                231,
                232,
                233,
                234,
                238,
                247,
                250,
                249,
            });
        }

        private void SelectCurrent(ushort id)
        {
            // There is no break, so if several roles share the id the last one wins; if none
            // matches, HB keeps its default of 0.
            for (var index = 0; index < this.roles.Length; index++)
            {
                if (this.roles[index].CB == id)
                {
                    this.HB = index;
                }
            }
        }
    }
}
