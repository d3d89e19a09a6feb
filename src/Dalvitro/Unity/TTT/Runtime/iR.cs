/*
 * Supplies a table of sprite regions, each rebuilt through SpriteRegion.Create on every read.
 * Entries pack against one another: many first or second numbers equal a neighbour's start plus
 * size, so moving one entry means checking the entries that begin where it ends. Only YB and ZB
 * pass true as the final argument.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Every property here is expression-bodied, so each read calls SpriteRegion.Create again and returns a
    /// freshly built value. Callers that read one in a loop pay that cost each time. The first and
    /// third numbers go through ScaledX.BB and the second and fourth through ScaledY.BB, so a new entry must
    /// keep that pairing.
    /// </summary>
    public static class IR
    {
        /// <summary>
        /// In the row at second number 207, first numbers chain as FB 0, CB 60, DB 120, AB 180, JB
        /// 180 + 66 = 246 and CC 246 + 58 = 304.
        /// </summary>
        public static SpriteRegion AB => SpriteRegion.Create(ScaledX.BB(180f), ScaledY.BB(207f), ScaledX.BB(66f), ScaledY.BB(66f), false);
        public static SpriteRegion BB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(269f), ScaledX.BB(78f), ScaledY.BB(24f), false);
        public static SpriteRegion CB => SpriteRegion.Create(ScaledX.BB(60f), ScaledY.BB(207f), ScaledX.BB(60f), ScaledY.BB(60f), false);
        public static SpriteRegion DB => SpriteRegion.Create(ScaledX.BB(120f), ScaledY.BB(207f), ScaledX.BB(60f), ScaledY.BB(60f), false);
        /// <summary>
        /// EB and IB share second number 426 and size 60 by 60; IB's first number 299 is EB's 239 +
        /// 60.
        /// </summary>
        public static SpriteRegion EB => SpriteRegion.Create(ScaledX.BB(239f), ScaledY.BB(426f), ScaledX.BB(60f), ScaledY.BB(60f), false);
        public static SpriteRegion FB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(207f), ScaledX.BB(60f), ScaledY.BB(60f), false);
        public static SpriteRegion GB => SpriteRegion.Create(ScaledX.BB(120f), ScaledY.BB(267f), ScaledX.BB(60f), ScaledY.BB(60f), false);
        /// <summary>
        /// HB's second number 273 is AB's 207 + 66, putting HB directly after AB on that axis,
        /// while GB follows DB at 207 + 60 = 267.
        /// </summary>
        public static SpriteRegion HB => SpriteRegion.Create(ScaledX.BB(180f), ScaledY.BB(273f), ScaledX.BB(60f), ScaledY.BB(60f), false);
        public static SpriteRegion IB => SpriteRegion.Create(ScaledX.BB(299f), ScaledY.BB(426f), ScaledX.BB(60f), ScaledY.BB(60f), false);
        public static SpriteRegion JB => SpriteRegion.Create(ScaledX.BB(246f), ScaledY.BB(207f), ScaledX.BB(58f), ScaledY.BB(64f), false);
        /// <summary>
        /// KB, EC and NB share second number 486 and fourth number 26; their first numbers chain 0,
        /// 0 + 130 = 130, 130 + 200 = 330.
        /// </summary>
        public static SpriteRegion KB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(486f), ScaledX.BB(130f), ScaledY.BB(26f), false);
        /// <summary>
        /// LB sits at DC's end, 310 + 200 = 510, with the same first number 464 and third number
        /// 22; MB does the same under FC at 486.
        /// </summary>
        public static SpriteRegion LB => SpriteRegion.Create(ScaledX.BB(464f), ScaledY.BB(510f), ScaledX.BB(22f), ScaledY.BB(2f), false);
        public static SpriteRegion MB => SpriteRegion.Create(ScaledX.BB(486f), ScaledY.BB(510f), ScaledX.BB(26f), ScaledY.BB(2f), false);
        public static SpriteRegion NB => SpriteRegion.Create(ScaledX.BB(330f), ScaledY.BB(486f), ScaledX.BB(130f), ScaledY.BB(26f), false);
        /// <summary>
        /// OB, PB and QB chain along the first number: 372 + 14 = 386, 386 + 6 = 392.
        /// </summary>
        public static SpriteRegion OB => SpriteRegion.Create(ScaledX.BB(372f), ScaledY.BB(228f), ScaledX.BB(14f), ScaledY.BB(28f), false);
        public static SpriteRegion PB => SpriteRegion.Create(ScaledX.BB(386f), ScaledY.BB(228f), ScaledX.BB(6f), ScaledY.BB(28f), false);
        public static SpriteRegion QB => SpriteRegion.Create(ScaledX.BB(392f), ScaledY.BB(228f), ScaledX.BB(14f), ScaledY.BB(28f), false);
        public static SpriteRegion RB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(295f), ScaledX.BB(88f), ScaledY.BB(87f), false);
        public static SpriteRegion SB => SpriteRegion.Create(ScaledX.BB(239f), ScaledY.BB(0f), ScaledX.BB(192f), ScaledY.BB(69f), false);
        public static SpriteRegion TB => SpriteRegion.Create(ScaledX.BB(239f), ScaledY.BB(69f), ScaledX.BB(192f), ScaledY.BB(69f), false);
        public static SpriteRegion UB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(239f), ScaledY.BB(68f), false);
        public static SpriteRegion VB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(69f), ScaledX.BB(239f), ScaledY.BB(68f), false);
        public static SpriteRegion WB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(138f), ScaledX.BB(198f), ScaledY.BB(69f), false);
        public static SpriteRegion XB => SpriteRegion.Create(ScaledX.BB(198f), ScaledY.BB(138f), ScaledX.BB(198f), ScaledY.BB(69f), false);
        /// <summary>
        /// YB and ZB are the only entries in IR whose final argument is true; both are 74 by 186.
        /// </summary>
        public static SpriteRegion YB => SpriteRegion.Create(ScaledX.BB(438f), ScaledY.BB(0f), ScaledX.BB(74f), ScaledY.BB(186f), true);
        public static SpriteRegion ZB => SpriteRegion.Create(ScaledX.BB(388f), ScaledY.BB(298f), ScaledX.BB(74f), ScaledY.BB(186f), true);
        public static SpriteRegion AC => SpriteRegion.Create(ScaledX.BB(88f), ScaledY.BB(348f), ScaledX.BB(239f), ScaledY.BB(69f), false);
        public static SpriteRegion BC => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(417f), ScaledX.BB(239f), ScaledY.BB(69f), false);
        public static SpriteRegion CC => SpriteRegion.Create(ScaledX.BB(304f), ScaledY.BB(207f), ScaledX.BB(66f), ScaledY.BB(118f), false);
        public static SpriteRegion DC => SpriteRegion.Create(ScaledX.BB(464f), ScaledY.BB(310f), ScaledX.BB(22f), ScaledY.BB(200f), false);
        public static SpriteRegion EC => SpriteRegion.Create(ScaledX.BB(130f), ScaledY.BB(486f), ScaledX.BB(200f), ScaledY.BB(26f), false);
        public static SpriteRegion FC => SpriteRegion.Create(ScaledX.BB(486f), ScaledY.BB(310f), ScaledX.BB(26f), ScaledY.BB(200f), false);
    }
}
