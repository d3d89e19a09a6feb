/*
 * Maps numeric ids onto cells of a grid eight columns wide and four rows tall, in two forms: DB
 * returns the cell's four texture coordinates via GetCellUVs, EB returns a SpriteRegion via
 * GetCellCrop. Both switches pair the same 32 ids with the same cells and fall back to cell (3,5)
 * for any id they do not list. The static constructor fills the fixed UV quads HB, IB and JB
 * before the class is first used; the other properties rebuild a SpriteRegion on every get.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity;
    using UnityEngine;

    public static class GR
    {
        /// <summary>
        /// HB, JB and IB are equal strips side by side: times 1024 their u ranges are 552 to 604,
        /// 604 to 656 and 656 to 708, and all three span v 0.59375 to 0.7109375, starting at the v
        /// of grid row 0's top edge in GetCellUVs. Corners follow GetCellUVs' order.
        /// </summary>
        static GR()
        {
            HB = new Vector2[] {
                new Vector2(0.5390625f, 0.59375f),
                new Vector2(0.58984375f, 0.59375f),
                new Vector2(0.5390625f, 0.7109375f),
                new Vector2(0.58984375f, 0.7109375f)
            };
            IB = new Vector2[] {
                new Vector2(0.640625f, 0.59375f),
                new Vector2(0.69140625f, 0.59375f),
                new Vector2(0.640625f, 0.7109375f),
                new Vector2(0.69140625f, 0.7109375f)
            };
            JB = new Vector2[] {
                new Vector2(0.58984375f, 0.59375f),
                new Vector2(0.640625f, 0.59375f),
                new Vector2(0.58984375f, 0.7109375f),
                new Vector2(0.640625f, 0.7109375f)
            };
        }
        /// <summary>
        /// Builds a new four-corner array per call. The 32 listed ids rise with the cell index,
        /// eight per row: 11 gives (0,0), 61 gives (1,0), 118 gives (2,0), 197 gives (3,0). Any
        /// other id, 0 included, gets (3,5), the cell of 245. A new id needs a case here and in EB
        /// so both forms agree.
        /// </summary>
        public static Vector2[] DB(int id)
        {
            switch (id)
            {
                case 56:
                    return GetCellUVs(0, 6);
                case 60:
                    return GetCellUVs(0, 7);
                case 61:
                    return GetCellUVs(1, 0);
                case 76:
                    return GetCellUVs(1, 1);
                case 83:
                    return GetCellUVs(1, 2);
                case 86:
                    return GetCellUVs(1, 3);
                case 102:
                    return GetCellUVs(1, 4);
                case 108:
                    return GetCellUVs(1, 5);
                case 109:
                    return GetCellUVs(1, 6);
                case 111:
                    return GetCellUVs(1, 7);
                case 118:
                    return GetCellUVs(2, 0);
                case 143:
                    return GetCellUVs(2, 1);
                case 165:
                    return GetCellUVs(2, 2);
                case 172:
                    return GetCellUVs(2, 3);
                case 174:
                    return GetCellUVs(2, 4);
                case 176:
                    return GetCellUVs(2, 5);
                case 177:
                    return GetCellUVs(2, 6);
                case 181:
                    return GetCellUVs(2, 7);
                case 197:
                    return GetCellUVs(3, 0);
                case 206:
                    return GetCellUVs(3, 1);
                case 212:
                    return GetCellUVs(3, 2);
                case 225:
                    return GetCellUVs(3, 3);
                case 233:
                    return GetCellUVs(3, 4);
                case 245:
                    return GetCellUVs(3, 5);
                case 246:
                    return GetCellUVs(3, 6);
                case 247:
                    return GetCellUVs(3, 7);
                case 11:
                    return GetCellUVs(0, 0);
                case 14:
                    return GetCellUVs(0, 1);
                case 15:
                    return GetCellUVs(0, 2);
                case 21:
                    return GetCellUVs(0, 3);
                case 40:
                    return GetCellUVs(0, 4);
                case 46:
                    return GetCellUVs(0, 5);
                default:
                    return GetCellUVs(3, 5);
            }
        }
        /// <summary>
        /// Pairs ids with cells exactly as DB does but returns pixel regions; its one extra case,
        /// id 0, returns a 62 by 38 region at the origin, above the grid's top at y 104, where DB
        /// would give the fallback cell (3,5).
        /// </summary>
        public static SpriteRegion EB(int id)
        {
            switch (id)
            {
                case 108:
                    return GetCellCrop(1, 5);
                case 118:
                    return GetCellCrop(2, 0);
                case 143:
                    return GetCellCrop(2, 1);
                case 165:
                    return GetCellCrop(2, 2);
                case 172:
                    return GetCellCrop(2, 3);
                case 174:
                    return GetCellCrop(2, 4);
                case 176:
                    return GetCellCrop(2, 5);
                case 177:
                    return GetCellCrop(2, 6);
                case 181:
                    return GetCellCrop(2, 7);
                case 197:
                    return GetCellCrop(3, 0);
                case 206:
                    return GetCellCrop(3, 1);
                case 212:
                    return GetCellCrop(3, 2);
                case 225:
                    return GetCellCrop(3, 3);
                case 233:
                    return GetCellCrop(3, 4);
                case 245:
                    return GetCellCrop(3, 5);
                case 246:
                    return GetCellCrop(3, 6);
                case 247:
                    return GetCellCrop(3, 7);
                case 109:
                    return GetCellCrop(1, 6);
                case 111:
                    return GetCellCrop(1, 7);
                case 0:
                    return SpriteRegion.Create(ScaledX.BB(0), ScaledY.BB(0), ScaledX.BB(62), ScaledY.BB(38), false);
                case 11:
                    return GetCellCrop(0, 0);
                case 14:
                    return GetCellCrop(0, 1);
                case 15:
                    return GetCellCrop(0, 2);
                case 21:
                    return GetCellCrop(0, 3);
                case 40:
                    return GetCellCrop(0, 4);
                case 46:
                    return GetCellCrop(0, 5);
                case 56:
                    return GetCellCrop(0, 6);
                case 60:
                    return GetCellCrop(0, 7);
                case 61:
                    return GetCellCrop(1, 0);
                case 76:
                    return GetCellCrop(1, 1);
                case 83:
                    return GetCellCrop(1, 2);
                case 86:
                    return GetCellCrop(1, 3);
                case 102:
                    return GetCellCrop(1, 4);
                default:
                    return GetCellCrop(3, 5);
            }
        }
        /// <summary>
        /// Cells are 62 by 38 with the grid's top-left at x 0, y 104; row 1, column 5 gives x 310,
        /// y 142. Row and column are not checked; every call here passes rows 0 to 3 and columns 0
        /// to 7.
        /// </summary>
        private static SpriteRegion GetCellCrop(int row, int column)
        {
            return SpriteRegion.Create(ScaledX.BB(62 * column), ScaledY.BB(104 + 38 * row), ScaledX.BB(62), ScaledY.BB(38), false);
        }
        /// <summary>
        /// Uses units twice GetCellCrop's: 124 by 76 cells from y 208. Multiplying by 0.0009765625
        /// divides by 1024 and by 0.001953125 by 512, and v comes from 512 minus the y, so v rises
        /// as y falls. Row 1, column 5: left 620, top 284, right 744, bottom 360, giving u
        /// 0.60546875 to 0.7265625 and v 0.296875 to 0.4453125. Row 3 reaches bottom 512, so its v0
        /// is 0.
        /// </summary>
        private static Vector2[] GetCellUVs(int row, int column)
        {
            int left = 124 * column;
            int top = 208 + 76 * row;
            int right = left + 124;
            int bottom = top + 76;
            float u0 = left * 0.0009765625f;
            float v0 = (512 - bottom) * 0.001953125f;
            float u1 = right * 0.0009765625f;
            float v1 = (512 - top) * 0.001953125f;
            // Corner order is (u0,v0), (u1,v0), (u0,v1), (u1,v1).
            return new Vector2[] { new Vector2(u0, v0), new Vector2(u1, v0), new Vector2(u0, v1), new Vector2(u1, v1) };
        }
        /// <summary>
        /// Set only by the static constructor; each read returns that same stored array, while DB
        /// makes a new one per call.
        /// </summary>
        public static Vector2[] HB { get; private set; }
        public static Vector2[] IB { get; private set; }
        public static Vector2[] JB { get; private set; }
        /// <summary>
        /// KB, MB and LB stand side by side and all end at y 74: KB 270 to 308, MB 308 to 384, LB
        /// 384 to 428.
        /// </summary>
        public static SpriteRegion KB
        {
            get { return SpriteRegion.Create(ScaledX.BB(270), ScaledY.BB(12), ScaledX.BB(38), ScaledY.BB(62), false); }
        }
        public static SpriteRegion LB
        {
            get { return SpriteRegion.Create(ScaledX.BB(384), ScaledY.BB(0), ScaledX.BB(44), ScaledY.BB(74), false); }
        }
        public static SpriteRegion MB
        {
            get { return SpriteRegion.Create(ScaledX.BB(308), ScaledY.BB(0), ScaledX.BB(76), ScaledY.BB(74), false); }
        }
        public static SpriteRegion NB
        {
            get { return SpriteRegion.Create(ScaledX.BB(428), ScaledY.BB(38), ScaledX.BB(42), ScaledY.BB(4), false); }
        }
        public static SpriteRegion OB
        {
            get { return SpriteRegion.Create(ScaledX.BB(450), ScaledY.BB(38), ScaledX.BB(6), ScaledY.BB(4), false); }
        }
        public static SpriteRegion PB
        {
            get { return SpriteRegion.Create(ScaledX.BB(470), ScaledY.BB(38), ScaledX.BB(42), ScaledY.BB(4), false); }
        }
        /// <summary>
        /// QB and RB are 8-wide strips at x 496 and 504, just right of the grid's last column,
        /// which ends at 62 times 8 = 496.
        /// </summary>
        public static SpriteRegion QB
        {
            get { return SpriteRegion.Create(ScaledX.BB(496), ScaledY.BB(104), ScaledX.BB(8), ScaledY.BB(62), false); }
        }
        public static SpriteRegion RB
        {
            get { return SpriteRegion.Create(ScaledX.BB(504), ScaledY.BB(104), ScaledX.BB(8), ScaledY.BB(62), false); }
        }
        public static SpriteRegion SB
        {
            get { return SpriteRegion.Create(ScaledX.BB(428), ScaledY.BB(0), ScaledX.BB(42), ScaledY.BB(44), false); }
        }
        public static SpriteRegion TB
        {
            get { return SpriteRegion.Create(ScaledX.BB(470), ScaledY.BB(0), ScaledX.BB(8), ScaledY.BB(44), false); }
        }
        public static SpriteRegion UB
        {
            get { return SpriteRegion.Create(ScaledX.BB(470), ScaledY.BB(0), ScaledX.BB(42), ScaledY.BB(44), false); }
        }
        /// <summary>
        /// VB starts at y 34 directly under ZB, both at x 158.
        /// </summary>
        public static SpriteRegion VB
        {
            get { return SpriteRegion.Create(ScaledX.BB(158), ScaledY.BB(34), ScaledX.BB(78), ScaledY.BB(30), false); }
        }
        public static SpriteRegion WB
        {
            get { return SpriteRegion.Create(ScaledX.BB(354), ScaledY.BB(74), ScaledX.BB(16), ScaledY.BB(30), false); }
        }
        /// <summary>
        /// XB, AC, CC, BC and WB form one row at y 74, 30 high, each starting where the previous
        /// ends: 270, 276, 302, 328 and 354.
        /// </summary>
        public static SpriteRegion XB
        {
            get { return SpriteRegion.Create(ScaledX.BB(270), ScaledY.BB(74), ScaledX.BB(6), ScaledY.BB(30), false); }
        }
        public static SpriteRegion YB
        {
            get { return SpriteRegion.Create(ScaledX.BB(428), ScaledY.BB(44), ScaledX.BB(70), ScaledY.BB(36), false); }
        }
        public static SpriteRegion ZB
        {
            get { return SpriteRegion.Create(ScaledX.BB(158), ScaledY.BB(0), ScaledX.BB(112), ScaledY.BB(34), false); }
        }
        public static SpriteRegion AC
        {
            get { return SpriteRegion.Create(ScaledX.BB(276), ScaledY.BB(74), ScaledX.BB(26), ScaledY.BB(30), false); }
        }
        public static SpriteRegion BC
        {
            get { return SpriteRegion.Create(ScaledX.BB(328), ScaledY.BB(74), ScaledX.BB(26), ScaledY.BB(30), false); }
        }
        public static SpriteRegion CC
        {
            get { return SpriteRegion.Create(ScaledX.BB(302), ScaledY.BB(74), ScaledX.BB(26), ScaledY.BB(30), false); }
        }
        /// <summary>
        /// DC spans x 0 to 270 from y 64 down to 104, the top edge of the grid used by GetCellCrop.
        /// </summary>
        public static SpriteRegion DC
        {
            get { return SpriteRegion.Create(ScaledX.BB(0), ScaledY.BB(64), ScaledX.BB(270), ScaledY.BB(40), false); }
        }
    }
}
