/*
 * Supplies the largest table of sprite regions here, each rebuilt through SpriteRegion.Create
 * whenever it is read. Entries are not declared in position order: several groups share a size and
 * step along one axis by exactly that size, so a new or moved entry has to be checked against its
 * neighbours' numbers rather than its place in the list. Only FB passes true as the final
 * argument, and only RB uses fractional inputs.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// As in the other tables, the first and third numbers go through ScaledX.BB and the second and
    /// fourth through ScaledY.BB. A fresh value is built on every read.
    /// </summary>
    public static class OR
    {
        public static SpriteRegion AB => SpriteRegion.Create(ScaledX.BB(484f), ScaledY.BB(484f), ScaledX.BB(28f), ScaledY.BB(28f), false);
        public static SpriteRegion BB => SpriteRegion.Create(ScaledX.BB(250f), ScaledY.BB(346f), ScaledX.BB(118f), ScaledY.BB(38f), false);
        /// <summary>
        /// CB, WC and LB share first number 316 and size 48 by 42; their second numbers 124, 166
        /// and 208 each add 42 to the previous one.
        /// </summary>
        public static SpriteRegion CB => SpriteRegion.Create(ScaledX.BB(316f), ScaledY.BB(124f), ScaledX.BB(48f), ScaledY.BB(42f), false);
        public static SpriteRegion DB => SpriteRegion.Create(ScaledX.BB(378f), ScaledY.BB(346f), ScaledX.BB(56f), ScaledY.BB(56f), false);
        public static SpriteRegion EB => SpriteRegion.Create(ScaledX.BB(414f), ScaledY.BB(0f), ScaledX.BB(98f), ScaledY.BB(98f), false);
        /// <summary>
        /// The only entry in OR whose final argument is true; its second number, 390, is also OB's,
        /// and OB's first number 327 sits one past FB's 250 + 76 = 326.
        /// </summary>
        public static SpriteRegion FB => SpriteRegion.Create(ScaledX.BB(250f), ScaledY.BB(390f), ScaledX.BB(76f), ScaledY.BB(24f), true);
        /// <summary>
        /// GB's second plus fourth number is 0 + 136 = 136, the second number that JB and YC both
        /// start from.
        /// </summary>
        public static SpriteRegion GB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(138f), ScaledY.BB(136f), false);
        public static SpriteRegion HB => SpriteRegion.Create(ScaledX.BB(442f), ScaledY.BB(346f), ScaledX.BB(68f), ScaledY.BB(64f), false);
        public static SpriteRegion IB => SpriteRegion.Create(ScaledX.BB(400f), ScaledY.BB(124f), ScaledX.BB(112f), ScaledY.BB(110f), false);
        /// <summary>
        /// JB and YC are both 80 by 80 at second number 136; YC's first number, 80, is JB's 0 + 80.
        /// </summary>
        public static SpriteRegion JB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(136f), ScaledX.BB(80f), ScaledY.BB(80f), false);
        /// <summary>
        /// KB's first plus third number is 168 + 148 = 316, the first number of the CB, WC and LB
        /// group.
        /// </summary>
        public static SpriteRegion KB => SpriteRegion.Create(ScaledX.BB(168f), ScaledY.BB(124f), ScaledX.BB(148f), ScaledY.BB(124f), false);
        public static SpriteRegion LB => SpriteRegion.Create(ScaledX.BB(316f), ScaledY.BB(208f), ScaledX.BB(48f), ScaledY.BB(42f), false);
        public static SpriteRegion MB => SpriteRegion.Create(ScaledX.BB(471f), ScaledY.BB(435f), ScaledX.BB(64f), ScaledY.BB(32f), false);
        /// <summary>
        /// NB's second and fourth numbers give 0 to 124; XC keeps NB's first and third numbers and
        /// covers 61 to 124, since 61 + 63 = 124.
        /// </summary>
        public static SpriteRegion NB => SpriteRegion.Create(ScaledX.BB(138f), ScaledY.BB(0f), ScaledX.BB(264f), ScaledY.BB(124f), false);
        public static SpriteRegion OB => SpriteRegion.Create(ScaledX.BB(327f), ScaledY.BB(390f), ScaledX.BB(40f), ScaledY.BB(22f), false);
        public static SpriteRegion PB => SpriteRegion.Create(ScaledX.BB(142f), ScaledY.BB(338f), ScaledX.BB(92f), ScaledY.BB(97f), false);
        /// <summary>
        /// QB and ZC share first number 364 and size 36 by 47; ZC's second number 171 is QB's 124 +
        /// 47.
        /// </summary>
        public static SpriteRegion QB => SpriteRegion.Create(ScaledX.BB(364f), ScaledY.BB(124f), ScaledX.BB(36f), ScaledY.BB(47f), false);
        /// <summary>
        /// The only entry with fractional inputs, 41.5 and 249.5, which ScaledX.BB and ScaledY.BB
        /// receive as given.
        /// </summary>
        public static SpriteRegion RB => SpriteRegion.Create(ScaledX.BB(41.5f), ScaledY.BB(249.5f), ScaledX.BB(58f), ScaledY.BB(84f), false);
        /// <summary>
        /// SB through YB each give 336 when the second and fourth numbers are added (254 + 82 or
        /// 252 + 84), while their first numbers rise from 104 to 446.
        /// </summary>
        public static SpriteRegion SB => SpriteRegion.Create(ScaledX.BB(104f), ScaledY.BB(254f), ScaledX.BB(38f), ScaledY.BB(82f), false);
        public static SpriteRegion TB => SpriteRegion.Create(ScaledX.BB(146f), ScaledY.BB(252f), ScaledX.BB(56f), ScaledY.BB(84f), false);
        public static SpriteRegion UB => SpriteRegion.Create(ScaledX.BB(208f), ScaledY.BB(252f), ScaledX.BB(52f), ScaledY.BB(84f), false);
        public static SpriteRegion VB => SpriteRegion.Create(ScaledX.BB(264f), ScaledY.BB(254f), ScaledX.BB(60f), ScaledY.BB(82f), false);
        public static SpriteRegion WB => SpriteRegion.Create(ScaledX.BB(330f), ScaledY.BB(252f), ScaledX.BB(52f), ScaledY.BB(84f), false);
        public static SpriteRegion XB => SpriteRegion.Create(ScaledX.BB(388f), ScaledY.BB(252f), ScaledX.BB(54f), ScaledY.BB(84f), false);
        public static SpriteRegion YB => SpriteRegion.Create(ScaledX.BB(446f), ScaledY.BB(254f), ScaledX.BB(58f), ScaledY.BB(82f), false);
        public static SpriteRegion ZB => SpriteRegion.Create(ScaledX.BB(6f), ScaledY.BB(338f), ScaledX.BB(54f), ScaledY.BB(84f), false);
        public static SpriteRegion AC => SpriteRegion.Create(ScaledX.BB(66f), ScaledY.BB(338f), ScaledX.BB(56f), ScaledY.BB(84f), false);
        public static SpriteRegion BC => SpriteRegion.Create(ScaledX.BB(4f), ScaledY.BB(284f), ScaledX.BB(34f), ScaledY.BB(22f), false);
        /// <summary>
        /// Sorted by first number, the row with second numbers 434 to 438 reads IC, JC, KC, LC, MC,
        /// NC, then CC, DC, EC, FC, so it is split across two places in the list.
        /// </summary>
        public static SpriteRegion CC => SpriteRegion.Create(ScaledX.BB(292f), ScaledY.BB(436f), ScaledX.BB(30f), ScaledY.BB(30f), false);
        public static SpriteRegion DC => SpriteRegion.Create(ScaledX.BB(340f), ScaledY.BB(436f), ScaledX.BB(28f), ScaledY.BB(30f), false);
        public static SpriteRegion EC => SpriteRegion.Create(ScaledX.BB(386f), ScaledY.BB(436f), ScaledX.BB(30f), ScaledY.BB(32f), false);
        public static SpriteRegion FC => SpriteRegion.Create(ScaledX.BB(434f), ScaledY.BB(434f), ScaledX.BB(30f), ScaledY.BB(34f), false);
        /// <summary>
        /// GC and HC begin the row with second numbers 476 to 478, which continues with OC through
        /// VC at first numbers 104 to 432.
        /// </summary>
        public static SpriteRegion GC => SpriteRegion.Create(ScaledX.BB(10f), ScaledY.BB(478f), ScaledX.BB(30f), ScaledY.BB(30f), false);
        public static SpriteRegion HC => SpriteRegion.Create(ScaledX.BB(58f), ScaledY.BB(478f), ScaledX.BB(28f), ScaledY.BB(30f), false);
        /// <summary>
        /// IC through NC step their first numbers by 46 or 48 (4, 52, 98, 146, 192, 240), with CC
        /// next at 292.
        /// </summary>
        public static SpriteRegion IC => SpriteRegion.Create(ScaledX.BB(4f), ScaledY.BB(438f), ScaledX.BB(40f), ScaledY.BB(26f), false);
        public static SpriteRegion JC => SpriteRegion.Create(ScaledX.BB(52f), ScaledY.BB(438f), ScaledX.BB(38f), ScaledY.BB(26f), false);
        public static SpriteRegion KC => SpriteRegion.Create(ScaledX.BB(98f), ScaledY.BB(438f), ScaledX.BB(40f), ScaledY.BB(26f), false);
        public static SpriteRegion LC => SpriteRegion.Create(ScaledX.BB(146f), ScaledY.BB(438f), ScaledX.BB(40f), ScaledY.BB(28f), false);
        public static SpriteRegion MC => SpriteRegion.Create(ScaledX.BB(192f), ScaledY.BB(436f), ScaledX.BB(40f), ScaledY.BB(28f), false);
        public static SpriteRegion NC => SpriteRegion.Create(ScaledX.BB(240f), ScaledY.BB(438f), ScaledX.BB(40f), ScaledY.BB(28f), false);
        public static SpriteRegion OC => SpriteRegion.Create(ScaledX.BB(104f), ScaledY.BB(478f), ScaledX.BB(30f), ScaledY.BB(32f), false);
        public static SpriteRegion PC => SpriteRegion.Create(ScaledX.BB(150f), ScaledY.BB(478f), ScaledX.BB(30f), ScaledY.BB(32f), false);
        public static SpriteRegion QC => SpriteRegion.Create(ScaledX.BB(196f), ScaledY.BB(476f), ScaledX.BB(30f), ScaledY.BB(36f), false);
        public static SpriteRegion RC => SpriteRegion.Create(ScaledX.BB(244f), ScaledY.BB(478f), ScaledX.BB(30f), ScaledY.BB(34f), false);
        public static SpriteRegion SC => SpriteRegion.Create(ScaledX.BB(292f), ScaledY.BB(476f), ScaledX.BB(30f), ScaledY.BB(34f), false);
        public static SpriteRegion TC => SpriteRegion.Create(ScaledX.BB(338f), ScaledY.BB(478f), ScaledX.BB(30f), ScaledY.BB(34f), false);
        public static SpriteRegion UC => SpriteRegion.Create(ScaledX.BB(386f), ScaledY.BB(478f), ScaledX.BB(30f), ScaledY.BB(32f), false);
        public static SpriteRegion VC => SpriteRegion.Create(ScaledX.BB(432f), ScaledY.BB(478f), ScaledX.BB(30f), ScaledY.BB(34f), false);
        public static SpriteRegion WC => SpriteRegion.Create(ScaledX.BB(316f), ScaledY.BB(166f), ScaledX.BB(48f), ScaledY.BB(42f), false);
        public static SpriteRegion XC => SpriteRegion.Create(ScaledX.BB(138f), ScaledY.BB(61f), ScaledX.BB(264f), ScaledY.BB(63f), false);
        public static SpriteRegion YC => SpriteRegion.Create(ScaledX.BB(80f), ScaledY.BB(136f), ScaledX.BB(80f), ScaledY.BB(80f), false);
        public static SpriteRegion ZC => SpriteRegion.Create(ScaledX.BB(364f), ScaledY.BB(171f), ScaledX.BB(36f), ScaledY.BB(47f), false);
    }
}
