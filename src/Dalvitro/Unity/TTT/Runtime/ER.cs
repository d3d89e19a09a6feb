/*
 * Picks digit glyph regions from two sets laid out in the same grid. AB and BB turn a single digit
 * into a region by switch: AB draws from the set on rows y 0 and 48, BB from the matching set on
 * rows y 24 and 72. The properties behind them call SpriteRegion.Create on every get, so nothing
 * is cached or shared. MB and XB are two extra 17 by 17 regions on a row at y 96.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity;

    public static class ER
    {
        /// <summary>
        /// Maps 1 to 9 onto DB through LB and sends 0 and every other value, including negatives
        /// and numbers above 9, to CB, so AB(12) gives the same region as AB(0); a caller showing a
        /// multi-digit number has to pass one digit at a time. Example: AB(7) returns JB, 24 by 22
        /// at x 51, y 48.
        /// </summary>
        public static SpriteRegion AB(int digit)
        {
            switch (digit)
            {
                case 1:
                    return DB;
                case 2:
                    return EB;
                case 3:
                    return FB;
                case 4:
                    return GB;
                case 5:
                    return HB;
                case 6:
                    return IB;
                case 7:
                    return JB;
                case 8:
                    return KB;
                case 9:
                    return LB;
                default:
                    return CB;
            }
        }

        /// <summary>
        /// Same mapping as AB on the second set: 1 to 9 give OB through WB, anything else gives NB.
        /// Each result has the x, width and height of AB's result with y moved down by 24, so BB(7)
        /// gives UB at x 51, y 72 where AB(7) gives y 48.
        /// </summary>
        public static SpriteRegion BB(int digit)
        {
            switch (digit)
            {
                case 1:
                    return OB;
                case 2:
                    return PB;
                case 3:
                    return QB;
                case 4:
                    return RB;
                case 5:
                    return SB;
                case 6:
                    return TB;
                case 7:
                    return UB;
                case 8:
                    return VB;
                case 9:
                    return WB;
                default:
                    return NB;
            }
        }

        /// <summary>
        /// CB through GB hold 0 to 4 on the row at y 0 and HB through LB hold 5 to 9 at y 48; the 1
        /// is 12 wide where the others are 23 or 24, and each glyph starts 2 units after the
        /// previous one ends, e.g. DB spans 26 to 38 and EB starts at 40.
        /// </summary>
        public static SpriteRegion CB
        {
            get { return SpriteRegion.Create(ScaledX.BB(0), ScaledY.BB(0), ScaledX.BB(24), ScaledY.BB(22), false); }
        }
        public static SpriteRegion DB
        {
            get { return SpriteRegion.Create(ScaledX.BB(26), ScaledY.BB(0), ScaledX.BB(12), ScaledY.BB(22), false); }
        }
        public static SpriteRegion EB
        {
            get { return SpriteRegion.Create(ScaledX.BB(40), ScaledY.BB(0), ScaledX.BB(24), ScaledY.BB(22), false); }
        }
        public static SpriteRegion FB
        {
            get { return SpriteRegion.Create(ScaledX.BB(66), ScaledY.BB(0), ScaledX.BB(23), ScaledY.BB(22), false); }
        }
        public static SpriteRegion GB
        {
            get { return SpriteRegion.Create(ScaledX.BB(91), ScaledY.BB(0), ScaledX.BB(24), ScaledY.BB(22), false); }
        }
        public static SpriteRegion HB
        {
            get { return SpriteRegion.Create(ScaledX.BB(0), ScaledY.BB(48), ScaledX.BB(23), ScaledY.BB(22), false); }
        }
        public static SpriteRegion IB
        {
            get { return SpriteRegion.Create(ScaledX.BB(25), ScaledY.BB(48), ScaledX.BB(24), ScaledY.BB(22), false); }
        }
        public static SpriteRegion JB
        {
            get { return SpriteRegion.Create(ScaledX.BB(51), ScaledY.BB(48), ScaledX.BB(24), ScaledY.BB(22), false); }
        }
        public static SpriteRegion KB
        {
            get { return SpriteRegion.Create(ScaledX.BB(77), ScaledY.BB(48), ScaledX.BB(24), ScaledY.BB(22), false); }
        }
        public static SpriteRegion LB
        {
            get { return SpriteRegion.Create(ScaledX.BB(103), ScaledY.BB(48), ScaledX.BB(23), ScaledY.BB(22), false); }
        }
        /// <summary>
        /// MB and XB sit side by side at y 96, XB at x 0 and MB at x 19, below the four digit rows.
        /// </summary>
        public static SpriteRegion MB
        {
            get { return SpriteRegion.Create(ScaledX.BB(19), ScaledY.BB(96), ScaledX.BB(17), ScaledY.BB(17), false); }
        }
        public static SpriteRegion NB
        {
            get { return SpriteRegion.Create(ScaledX.BB(0), ScaledY.BB(24), ScaledX.BB(24), ScaledY.BB(22), false); }
        }
        public static SpriteRegion OB
        {
            get { return SpriteRegion.Create(ScaledX.BB(26), ScaledY.BB(24), ScaledX.BB(12), ScaledY.BB(22), false); }
        }
        public static SpriteRegion PB
        {
            get { return SpriteRegion.Create(ScaledX.BB(40), ScaledY.BB(24), ScaledX.BB(24), ScaledY.BB(22), false); }
        }
        public static SpriteRegion QB
        {
            get { return SpriteRegion.Create(ScaledX.BB(66), ScaledY.BB(24), ScaledX.BB(23), ScaledY.BB(22), false); }
        }
        public static SpriteRegion RB
        {
            get { return SpriteRegion.Create(ScaledX.BB(91), ScaledY.BB(24), ScaledX.BB(24), ScaledY.BB(22), false); }
        }
        public static SpriteRegion SB
        {
            get { return SpriteRegion.Create(ScaledX.BB(0), ScaledY.BB(72), ScaledX.BB(23), ScaledY.BB(22), false); }
        }
        public static SpriteRegion TB
        {
            get { return SpriteRegion.Create(ScaledX.BB(25), ScaledY.BB(72), ScaledX.BB(24), ScaledY.BB(22), false); }
        }
        public static SpriteRegion UB
        {
            get { return SpriteRegion.Create(ScaledX.BB(51), ScaledY.BB(72), ScaledX.BB(24), ScaledY.BB(22), false); }
        }
        public static SpriteRegion VB
        {
            get { return SpriteRegion.Create(ScaledX.BB(77), ScaledY.BB(72), ScaledX.BB(24), ScaledY.BB(22), false); }
        }
        public static SpriteRegion WB
        {
            get { return SpriteRegion.Create(ScaledX.BB(103), ScaledY.BB(72), ScaledX.BB(23), ScaledY.BB(22), false); }
        }
        public static SpriteRegion XB
        {
            get { return SpriteRegion.Create(ScaledX.BB(0), ScaledY.BB(96), ScaledX.BB(17), ScaledY.BB(17), false); }
        }
    }
}
