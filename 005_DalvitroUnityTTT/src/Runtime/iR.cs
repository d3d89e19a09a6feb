namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Every property here is expression-bodied, so each read calls YH.EB again and returns a
    /// freshly built value. Callers that read one in a loop pay that cost each time. The first and
    /// third numbers go through VG.BB and the second and fourth through WG.BB, so a new entry must
    /// keep that pairing.
    /// </summary>
    public static class IR
    {
        public static YH AB => YH.EB(VG.BB(180f), WG.BB(207f), VG.BB(66f), WG.BB(66f), false);
        public static YH BB => YH.EB(VG.BB(0f), WG.BB(269f), VG.BB(78f), WG.BB(24f), false);
        public static YH CB => YH.EB(VG.BB(60f), WG.BB(207f), VG.BB(60f), WG.BB(60f), false);
        public static YH DB => YH.EB(VG.BB(120f), WG.BB(207f), VG.BB(60f), WG.BB(60f), false);
        public static YH EB => YH.EB(VG.BB(239f), WG.BB(426f), VG.BB(60f), WG.BB(60f), false);
        public static YH FB => YH.EB(VG.BB(0f), WG.BB(207f), VG.BB(60f), WG.BB(60f), false);
        public static YH GB => YH.EB(VG.BB(120f), WG.BB(267f), VG.BB(60f), WG.BB(60f), false);
        public static YH HB => YH.EB(VG.BB(180f), WG.BB(273f), VG.BB(60f), WG.BB(60f), false);
        public static YH IB => YH.EB(VG.BB(299f), WG.BB(426f), VG.BB(60f), WG.BB(60f), false);
        public static YH JB => YH.EB(VG.BB(246f), WG.BB(207f), VG.BB(58f), WG.BB(64f), false);
        public static YH KB => YH.EB(VG.BB(0f), WG.BB(486f), VG.BB(130f), WG.BB(26f), false);
        /// <summary>
        /// LB and MB are only 2 pixels tall and sit side by side at the same vertical offset.
        /// Changing the height by even 1 doubles or halves the strip.
        /// </summary>
        public static YH LB => YH.EB(VG.BB(464f), WG.BB(510f), VG.BB(22f), WG.BB(2f), false);
        public static YH MB => YH.EB(VG.BB(486f), WG.BB(510f), VG.BB(26f), WG.BB(2f), false);
        public static YH NB => YH.EB(VG.BB(330f), WG.BB(486f), VG.BB(130f), WG.BB(26f), false);
        public static YH OB => YH.EB(VG.BB(372f), WG.BB(228f), VG.BB(14f), WG.BB(28f), false);
        public static YH PB => YH.EB(VG.BB(386f), WG.BB(228f), VG.BB(6f), WG.BB(28f), false);
        public static YH QB => YH.EB(VG.BB(392f), WG.BB(228f), VG.BB(14f), WG.BB(28f), false);
        public static YH RB => YH.EB(VG.BB(0f), WG.BB(295f), VG.BB(88f), WG.BB(87f), false);
        public static YH SB => YH.EB(VG.BB(239f), WG.BB(0f), VG.BB(192f), WG.BB(69f), false);
        public static YH TB => YH.EB(VG.BB(239f), WG.BB(69f), VG.BB(192f), WG.BB(69f), false);
        public static YH UB => YH.EB(VG.BB(0f), WG.BB(0f), VG.BB(239f), WG.BB(68f), false);
        public static YH VB => YH.EB(VG.BB(0f), WG.BB(69f), VG.BB(239f), WG.BB(68f), false);
        public static YH WB => YH.EB(VG.BB(0f), WG.BB(138f), VG.BB(198f), WG.BB(69f), false);
        public static YH XB => YH.EB(VG.BB(198f), WG.BB(138f), VG.BB(198f), WG.BB(69f), false);
        /// <summary>
        /// YB and ZB are the only true-flagged entries in this class, and they share the same 74 by
        /// 186 size. Keep the flag together with the numbers when moving either one.
        /// </summary>
        public static YH YB => YH.EB(VG.BB(438f), WG.BB(0f), VG.BB(74f), WG.BB(186f), true);
        public static YH ZB => YH.EB(VG.BB(388f), WG.BB(298f), VG.BB(74f), WG.BB(186f), true);
        public static YH AC => YH.EB(VG.BB(88f), WG.BB(348f), VG.BB(239f), WG.BB(69f), false);
        public static YH BC => YH.EB(VG.BB(0f), WG.BB(417f), VG.BB(239f), WG.BB(69f), false);
        public static YH CC => YH.EB(VG.BB(304f), WG.BB(207f), VG.BB(66f), WG.BB(118f), false);
        /// <summary>
        /// DC and FC run along the same vertical offset as LB and MB, with DC at 464 and FC at 486.
        /// </summary>
        public static YH DC => YH.EB(VG.BB(464f), WG.BB(310f), VG.BB(22f), WG.BB(200f), false);
        public static YH EC => YH.EB(VG.BB(130f), WG.BB(486f), VG.BB(200f), WG.BB(26f), false);
        public static YH FC => YH.EB(VG.BB(486f), WG.BB(310f), VG.BB(26f), WG.BB(200f), false);
    }
}
