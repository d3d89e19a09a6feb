/*
 * Holds a fixed pair of (kind, index) entries, built either from four ints or from a ZID result.
 * For a ZID, each entry takes its kind from the side's DB.GB and its index from the side's EB. The
 * nested DCD holds one entry, and both pair properties hold a DCD, though they are typed as CCD.
 * All setters are private, so the values never change after construction.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ECD : BCD
    {
        private CCD _first;
        private CCD _second;

        public ECD(int firstKind, int firstIndex, int secondKind, int secondIndex)
        {
            CB = new DCD(firstKind, firstIndex);
            DB = new DCD(secondKind, secondIndex);
        }

        /// <summary>
        /// FB becomes the first entry (CB) and GB the second (DB), so the order of the pair follows
        /// the result's two sides.
        /// </summary>
        public ECD(ZID result)
        {
            AJD first = result.FB;
            AJD second = result.GB;
            CB = new DCD(first.DB.GB, first.EB);
            DB = new DCD(second.DB.GB, second.EB);
        }

        public CCD CB
        {
            get { return _first; }
            private set { _first = value; }
        }

        public CCD DB
        {
            get { return _second; }
            private set { _second = value; }
        }

        public sealed class DCD : CCD
        {
            private int _kind;
            private int _index;

            public DCD(int kind, int index)
            {
                CB = kind;
                DB = index;
            }

            public int CB
            {
                get { return _kind; }
                private set { _kind = value; }
            }

            public int DB
            {
                get { return _index; }
                private set { _index = value; }
            }
        }
    }
}
