namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// As in the other tables, the first and third numbers go through VG.BB and the second and
    /// fourth through WG.BB. A fresh value is built on every read.
    /// </summary>
    public static class OR
    {
        public static YH AB => YH.EB(VG.BB(484f), WG.BB(484f), VG.BB(28f), WG.BB(28f), false);
        public static YH BB => YH.EB(VG.BB(250f), WG.BB(346f), VG.BB(118f), WG.BB(38f), false);
        public static YH CB => YH.EB(VG.BB(316f), WG.BB(124f), VG.BB(48f), WG.BB(42f), false);
        public static YH DB => YH.EB(VG.BB(378f), WG.BB(346f), VG.BB(56f), WG.BB(56f), false);
        public static YH EB => YH.EB(VG.BB(414f), WG.BB(0f), VG.BB(98f), WG.BB(98f), false);
        /// <summary>
        /// FB is the only entry in this class whose last argument is true.
        /// </summary>
        public static YH FB => YH.EB(VG.BB(250f), WG.BB(390f), VG.BB(76f), WG.BB(24f), true);
        public static YH GB => YH.EB(VG.BB(0f), WG.BB(0f), VG.BB(138f), WG.BB(136f), false);
        public static YH HB => YH.EB(VG.BB(442f), WG.BB(346f), VG.BB(68f), WG.BB(64f), false);
        public static YH IB => YH.EB(VG.BB(400f), WG.BB(124f), VG.BB(112f), WG.BB(110f), false);
        public static YH JB => YH.EB(VG.BB(0f), WG.BB(136f), VG.BB(80f), WG.BB(80f), false);
        public static YH KB => YH.EB(VG.BB(168f), WG.BB(124f), VG.BB(148f), WG.BB(124f), false);
        public static YH LB => YH.EB(VG.BB(316f), WG.BB(208f), VG.BB(48f), WG.BB(42f), false);
        public static YH MB => YH.EB(VG.BB(471f), WG.BB(435f), VG.BB(64f), WG.BB(32f), false);
        public static YH NB => YH.EB(VG.BB(138f), WG.BB(0f), VG.BB(264f), WG.BB(124f), false);
        public static YH OB => YH.EB(VG.BB(327f), WG.BB(390f), VG.BB(40f), WG.BB(22f), false);
        public static YH PB => YH.EB(VG.BB(142f), WG.BB(338f), VG.BB(92f), WG.BB(97f), false);
        public static YH QB => YH.EB(VG.BB(364f), WG.BB(124f), VG.BB(36f), WG.BB(47f), false);
        /// <summary>
        /// RB is the only entry with fractional offsets, 41.5 and 249.5. Any code that expects
        /// whole-pixel positions has to allow for the half pixel here.
        /// </summary>
        public static YH RB => YH.EB(VG.BB(41.5f), WG.BB(249.5f), VG.BB(58f), WG.BB(84f), false);
        /// <summary>
        /// SB through AC form a run of similar sprites, most 84 high. They are spread across two
        /// bands at vertical offsets 252 to 254 and 338, so their order in this list does not
        /// follow one straight line.
        /// </summary>
        public static YH SB => YH.EB(VG.BB(104f), WG.BB(254f), VG.BB(38f), WG.BB(82f), false);
        public static YH TB => YH.EB(VG.BB(146f), WG.BB(252f), VG.BB(56f), WG.BB(84f), false);
        public static YH UB => YH.EB(VG.BB(208f), WG.BB(252f), VG.BB(52f), WG.BB(84f), false);
        public static YH VB => YH.EB(VG.BB(264f), WG.BB(254f), VG.BB(60f), WG.BB(82f), false);
        public static YH WB => YH.EB(VG.BB(330f), WG.BB(252f), VG.BB(52f), WG.BB(84f), false);
        public static YH XB => YH.EB(VG.BB(388f), WG.BB(252f), VG.BB(54f), WG.BB(84f), false);
        public static YH YB => YH.EB(VG.BB(446f), WG.BB(254f), VG.BB(58f), WG.BB(82f), false);
        public static YH ZB => YH.EB(VG.BB(6f), WG.BB(338f), VG.BB(54f), WG.BB(84f), false);
        public static YH AC => YH.EB(VG.BB(66f), WG.BB(338f), VG.BB(56f), WG.BB(84f), false);
        public static YH BC => YH.EB(VG.BB(4f), WG.BB(284f), VG.BB(34f), WG.BB(22f), false);
        /// <summary>
        /// CC through VC are about 30 wide, spaced roughly 46 to 48 apart horizontally, in two
        /// bands near 436 and 478. Their sizes vary by a few pixels, so they cannot be derived from
        /// a single formula.
        /// </summary>
        public static YH CC => YH.EB(VG.BB(292f), WG.BB(436f), VG.BB(30f), WG.BB(30f), false);
        public static YH DC => YH.EB(VG.BB(340f), WG.BB(436f), VG.BB(28f), WG.BB(30f), false);
        public static YH EC => YH.EB(VG.BB(386f), WG.BB(436f), VG.BB(30f), WG.BB(32f), false);
        public static YH FC => YH.EB(VG.BB(434f), WG.BB(434f), VG.BB(30f), WG.BB(34f), false);
        public static YH GC => YH.EB(VG.BB(10f), WG.BB(478f), VG.BB(30f), WG.BB(30f), false);
        public static YH HC => YH.EB(VG.BB(58f), WG.BB(478f), VG.BB(28f), WG.BB(30f), false);
        /// <summary>
        /// IC through NC are a matching row, about 40 wide, in the band near 438.
        /// </summary>
        public static YH IC => YH.EB(VG.BB(4f), WG.BB(438f), VG.BB(40f), WG.BB(26f), false);
        public static YH JC => YH.EB(VG.BB(52f), WG.BB(438f), VG.BB(38f), WG.BB(26f), false);
        public static YH KC => YH.EB(VG.BB(98f), WG.BB(438f), VG.BB(40f), WG.BB(26f), false);
        public static YH LC => YH.EB(VG.BB(146f), WG.BB(438f), VG.BB(40f), WG.BB(28f), false);
        public static YH MC => YH.EB(VG.BB(192f), WG.BB(436f), VG.BB(40f), WG.BB(28f), false);
        public static YH NC => YH.EB(VG.BB(240f), WG.BB(438f), VG.BB(40f), WG.BB(28f), false);
        public static YH OC => YH.EB(VG.BB(104f), WG.BB(478f), VG.BB(30f), WG.BB(32f), false);
        public static YH PC => YH.EB(VG.BB(150f), WG.BB(478f), VG.BB(30f), WG.BB(32f), false);
        public static YH QC => YH.EB(VG.BB(196f), WG.BB(476f), VG.BB(30f), WG.BB(36f), false);
        public static YH RC => YH.EB(VG.BB(244f), WG.BB(478f), VG.BB(30f), WG.BB(34f), false);
        public static YH SC => YH.EB(VG.BB(292f), WG.BB(476f), VG.BB(30f), WG.BB(34f), false);
        public static YH TC => YH.EB(VG.BB(338f), WG.BB(478f), VG.BB(30f), WG.BB(34f), false);
        public static YH UC => YH.EB(VG.BB(386f), WG.BB(478f), VG.BB(30f), WG.BB(32f), false);
        public static YH VC => YH.EB(VG.BB(432f), WG.BB(478f), VG.BB(30f), WG.BB(34f), false);
        public static YH WC => YH.EB(VG.BB(316f), WG.BB(166f), VG.BB(48f), WG.BB(42f), false);
        /// <summary>
        /// XC has the same x and width as NB (138, 264), and its height of 63 puts it at 61 to 124,
        /// inside NB's vertical range.
        /// </summary>
        public static YH XC => YH.EB(VG.BB(138f), WG.BB(61f), VG.BB(264f), WG.BB(63f), false);
        public static YH YC => YH.EB(VG.BB(80f), WG.BB(136f), VG.BB(80f), WG.BB(80f), false);
        /// <summary>
        /// ZC sits directly below QB: 124 + 47 = 171, with the same 36 by 47 size.
        /// </summary>
        public static YH ZC => YH.EB(VG.BB(364f), WG.BB(171f), VG.BB(36f), WG.BB(47f), false);
    }
}
