/*
 * Gives fixed pixel rectangles in one atlas. Each property calls SpriteRegion.Create on every
 * read, passing x, y, width and height through ScaledX.BB and ScaledY.BB. The getters share no
 * state and can be read in any order.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity;

    /// <summary>
    /// Regions of a wider atlas with coordinates up to 1010 across. IB and PB are the only entries
    /// passing true as the last argument.
    /// </summary>
    public static class HR
    {
        public static SpriteRegion AB
        {
            get { return SpriteRegion.Create(ScaledX.BB(888), ScaledY.BB(410), ScaledX.BB(94), ScaledY.BB(32), false); }
        }
        public static SpriteRegion BB
        {
            get { return SpriteRegion.Create(ScaledX.BB(856), ScaledY.BB(326), ScaledX.BB(90), ScaledY.BB(82), false); }
        }
        public static SpriteRegion CB
        {
            get { return SpriteRegion.Create(ScaledX.BB(860), ScaledY.BB(466), ScaledX.BB(136), ScaledY.BB(40), false); }
        }
        public static SpriteRegion DB
        {
            // DB covers 0 to 202 at row 460, height 52. SB starts at 202 on the same row, so the
            // two meet edge to edge and run to 446.
            get { return SpriteRegion.Create(ScaledX.BB(0), ScaledY.BB(460), ScaledX.BB(202), ScaledY.BB(52), false); }
        }
        /// <summary>
        /// TB/UB/VB, EB/FB/NB and OB/KB/LB form a 3x3 block of 208x108 regions: columns at 386, 594
        /// and 802, and rows at 0, 108 and 216.
        /// </summary>
        public static SpriteRegion EB
        {
            get { return SpriteRegion.Create(ScaledX.BB(594), ScaledY.BB(0), ScaledX.BB(208), ScaledY.BB(108), false); }
        }
        public static SpriteRegion FB
        {
            get { return SpriteRegion.Create(ScaledX.BB(594), ScaledY.BB(108), ScaledX.BB(208), ScaledY.BB(108), false); }
        }
        public static SpriteRegion GB
        {
            // GB (718 to 888) and HB (568 to 718) meet at 718 on row 422. RB (364 to 568) meets HB
            // at 568, which makes a strip from 364 to 888. The heights differ: 44, 42 and 36.
            get { return SpriteRegion.Create(ScaledX.BB(718), ScaledY.BB(422), ScaledX.BB(170), ScaledY.BB(44), false); }
        }
        public static SpriteRegion HB
        {
            get { return SpriteRegion.Create(ScaledX.BB(568), ScaledY.BB(422), ScaledX.BB(150), ScaledY.BB(42), false); }
        }
        public static SpriteRegion IB
        {
            // IB spans 233 to 364 across, so it ends at the left edge of MB and RB. Its bottom
            // reaches 460, the top of the DB and SB row.
            get { return SpriteRegion.Create(ScaledX.BB(233), ScaledY.BB(229), ScaledX.BB(131), ScaledY.BB(231), true); }
        }
        public static SpriteRegion JB
        {
            // JB (698 to 860) meets CB at 860, and CB runs to 996. QB ends at 698, so QB, JB and
            // CB chain from 446 to 996, with their rows 464 and 466 offset by 2.
            get { return SpriteRegion.Create(ScaledX.BB(698), ScaledY.BB(466), ScaledX.BB(162), ScaledY.BB(44), false); }
        }
        public static SpriteRegion KB
        {
            get { return SpriteRegion.Create(ScaledX.BB(802), ScaledY.BB(108), ScaledX.BB(208), ScaledY.BB(108), false); }
        }
        public static SpriteRegion LB
        {
            get { return SpriteRegion.Create(ScaledX.BB(802), ScaledY.BB(216), ScaledX.BB(208), ScaledY.BB(108), false); }
        }
        public static SpriteRegion MB
        {
            // MB spans 364 to 856 and ends where BB starts. Its row, 326, is 2 below the 3x3
            // block's bottom edge at 324.
            get { return SpriteRegion.Create(ScaledX.BB(364), ScaledY.BB(326), ScaledX.BB(492), ScaledY.BB(94), false); }
        }
        public static SpriteRegion NB
        {
            get { return SpriteRegion.Create(ScaledX.BB(594), ScaledY.BB(216), ScaledX.BB(208), ScaledY.BB(108), false); }
        }
        public static SpriteRegion OB
        {
            get { return SpriteRegion.Create(ScaledX.BB(802), ScaledY.BB(0), ScaledX.BB(208), ScaledY.BB(108), false); }
        }
        /// <summary>
        /// PB is 173 wide and 454 tall.
        /// </summary>
        public static SpriteRegion PB
        {
            get { return SpriteRegion.Create(ScaledX.BB(0), ScaledY.BB(0), ScaledX.BB(173), ScaledY.BB(454), true); }
        }
        public static SpriteRegion QB
        {
            get { return SpriteRegion.Create(ScaledX.BB(446), ScaledY.BB(464), ScaledX.BB(252), ScaledY.BB(48), false); }
        }
        public static SpriteRegion RB
        {
            get { return SpriteRegion.Create(ScaledX.BB(364), ScaledY.BB(422), ScaledX.BB(204), ScaledY.BB(36), false); }
        }
        public static SpriteRegion SB
        {
            get { return SpriteRegion.Create(ScaledX.BB(202), ScaledY.BB(460), ScaledX.BB(244), ScaledY.BB(52), false); }
        }
        public static SpriteRegion TB
        {
            // TB is the block's top-left cell. The block covers 386 to 1010 across and 0 to 324
            // down.
            get { return SpriteRegion.Create(ScaledX.BB(386), ScaledY.BB(0), ScaledX.BB(208), ScaledY.BB(108), false); }
        }
        public static SpriteRegion UB
        {
            get { return SpriteRegion.Create(ScaledX.BB(386), ScaledY.BB(108), ScaledX.BB(208), ScaledY.BB(108), false); }
        }
        public static SpriteRegion VB
        {
            get { return SpriteRegion.Create(ScaledX.BB(386), ScaledY.BB(216), ScaledX.BB(208), ScaledY.BB(108), false); }
        }
    }
}
