namespace A
{
    using Dalvitro.Unity.TTT.Runtime;

    public static class TileSheet
    {
        /// <summary>
        /// The large tiles are 160 by 162 with a 162-unit horizontal pitch; LargeTile4 starts the
        /// second row at y 164.
        /// </summary>
        public static YH LargeTile2
        {
            get => 
                YH.EB(VG.BB(162f), WG.BB(0f), VG.BB(160f), WG.BB(162f), false);
        }

        /// <summary>
        /// The numbering does not follow sheet order: tiles 1 to 3 run along the top row and tile 4
        /// starts the next row.
        /// </summary>
        public static YH LargeTile4
        {
            get => 
                YH.EB(VG.BB(0f), WG.BB(164f), VG.BB(160f), WG.BB(162f), false);
        }

        public static YH LargeTile3
        {
            get => 
                YH.EB(VG.BB(324f), WG.BB(0f), VG.BB(160f), WG.BB(162f), false);
        }

        public static YH LargeTile1
        {
            get => 
                YH.EB(VG.BB(0f), WG.BB(0f), VG.BB(160f), WG.BB(162f), false);
        }

        /// <summary>
        /// The small tiles are 136 square on a 138-unit pitch, forming a two-by-two block with its
        /// corner at x 163 and y 164; tiles 1 and 2 make the top row, 3 and 4 the bottom.
        /// </summary>
        public static YH SmallTile1
        {
            get => 
                YH.EB(VG.BB(163f), WG.BB(164f), VG.BB(136f), WG.BB(136f), false);
        }

        public static YH SmallTile4
        {
            get => 
                YH.EB(VG.BB(301f), WG.BB(302f), VG.BB(136f), WG.BB(136f), false);
        }

        public static YH SmallTile3
        {
            get => 
                YH.EB(VG.BB(163f), WG.BB(302f), VG.BB(136f), WG.BB(136f), false);
        }

        /// <summary>
        /// The marker sits under LargeTile4, whose 162-unit height runs from y 164 to 326; the
        /// marker starts at y 328.
        /// </summary>
        public static YH Marker
        {
            get => 
                YH.EB(VG.BB(0f), WG.BB(328f), VG.BB(50f), WG.BB(59f), false);
        }

        public static YH SmallTile2
        {
            get => 
                YH.EB(VG.BB(301f), WG.BB(164f), VG.BB(136f), WG.BB(136f), false);
        }
    }
}
