/*
 * Holds one row made of a label, a value text and a float offset. DB builds an array of rows whose
 * offsets come from a fixed table, and that table differs when exactly four rows are requested.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public struct SGC
    {
        private float offset;

        private string label;
        private string value;

        public static SGC[] DB(int a)
        {
            SGC[] rows = new SGC[a];

            for (int index = 0; index < a; ++index)
            {
                // Only HB is filled here; FB and GB stay null until callers set them.
                rows[index].HB = GetOffset(index, a);
            }

            return rows;
        }

        /// <summary>
        /// Example: index 1 gives 186 in a three-row array and 176 in a four-row one. Index 3 is
        /// nonzero only when there are four rows, and any index above 3 gives 0.
        /// </summary>
        private static float GetOffset(int index, int count)
        {
            bool fourRows = count == 4;

            switch(index)
            {
                case 0:
                    return fourRows ? 144: 154;
                case 1:
                    return fourRows ? 176 : 186;
                case 2:
                    return fourRows ? 226 : 236;
                case 3:
                    return fourRows ? 258 : 0;
                default:
                    return 0;
            }
        }

        public string FB
        {
            get
            {
                return label;
            }
            set
            {
                label = value;
            }
        }

        public string GB
        {
            get
            {
                return this.value;
            }
            set
            {
                // this.value is needed because the setter's implicit value parameter shadows the
                // field of the same name.
                this.value = value;
            }
        }

        public float HB
        {
            get
            {
                return offset;
            }
            set
            {
                offset = value;
            }
        }
    }
}
