/*
 * Builds an array of rows with fixed y positions, using one layout for exactly four rows and
 * another for any other count.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents
{
    public struct RowData
    {
        public static RowData[] CreateArrayOf(int i)
        {
            // Label and Value are left null; a negative count throws OverflowException and zero
            // gives an empty array.
            var ret = new RowData[i];

            for (var n = 0; n < i; n++)
            {
                ret[n] = new RowData {Y = GetY(n, i)};
            }

            return ret;
        }

        private static float GetY(int i, int max)
        {
            // With four rows the y values are 144, 176, 226 and 258. With three rows they are 154,
            // 186 and 236. Any other index, or index 3 of a non-four array, gets 0.
            var fourRows = max == 4;
            switch (i)
            {
                case 0:
                    return !fourRows ? 154 : 144;
                case 1:
                    return !fourRows ? 186 : 176;
                case 2:
                    return !fourRows ? 236 : 226;
                case 3:
                    return !fourRows ? 0 : 258;
            }

            return 0;
        }

        public string Label { get; set; }
        public string Value { get; set; }
        public float Y { get; set; }
    }
}
