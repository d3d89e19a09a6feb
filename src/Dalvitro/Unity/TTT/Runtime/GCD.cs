/*
 * Snapshot of a finished result: two ints, two HCD sides (cells plus count) and a six-int FCD
 * stats block. It is filled either from a ZID or from raw values, and all setters are private.
 * From a ZID, the stats come only from the first side (result.FB.FB), and each side's cells and
 * count come from that side's DB.HB and DB.GB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class GCD
    {
        private HCD _firstSide;
        private HCD _secondSide;
        private int _first;
        private int _second;
        private FCD _stats;

        public GCD(ZID result)
        {
            // HB is copied from result.HB, but IB is copied from result.JB, not from result.IB.
            HB = result.HB;
            IB = result.JB;
            BJD firstData = result.FB.DB;
            BJD secondData = result.GB.DB;
            FB = new HCD(firstData.HB, firstData.GB);
            GB = new HCD(secondData.HB, secondData.GB);
            CJD stats = result.FB.FB;
            JB = new FCD(
                stats.HB,
                stats.IB,
                stats.JB,
                stats.KB,
                stats.LB,
                stats.MB);
        }

        /// <summary>
        /// The stat parameters are not in slot order. If the last six arguments are 10, 20, 30, 40,
        /// 50, 60, FCD ends up with GB=50, HB=20, IB=10, JB=60, KB=40, LB=30. Callers must pass the
        /// values by these parameter names, not by position.
        /// </summary>
        public GCD(
            int first,
            int second,
            int firstCount,
            int secondCount,
            int[] firstCells,
            int[] secondCells,
            int statThird,
            int statSecond,
            int statSixth,
            int statFifth,
            int statFirst,
            int statFourth)
        {
            HB = first;
            IB = second;
            // HCD keeps the array reference it is given, so later writes to firstCells or
            // secondCells show through FB.CB and GB.CB.
            FB = new HCD(firstCells, firstCount);
            GB = new HCD(secondCells, secondCount);
            JB = new FCD(statFirst, statSecond, statThird, statFourth, statFifth, statSixth);
        }

        public HCD FB
        {
            get { return _firstSide; }
            private set { _firstSide = value; }
        }

        public HCD GB
        {
            get { return _secondSide; }
            private set { _secondSide = value; }
        }

        public int HB
        {
            get { return _first; }
            private set { _first = value; }
        }

        public int IB
        {
            get { return _second; }
            private set { _second = value; }
        }

        public FCD JB
        {
            get { return _stats; }
            private set { _stats = value; }
        }

        /// <summary>
        /// Six ints stored in constructor order into GB, HB, IB, JB, KB and LB. They are read-only
        /// once built.
        /// </summary>
        public sealed class FCD
        {
            private int _first;
            private int _second;
            private int _third;
            private int _fourth;
            private int _fifth;
            private int _sixth;

            public FCD(int first, int second, int third, int fourth, int fifth, int sixth)
            {
                GB = first;
                HB = second;
                IB = third;
                JB = fourth;
                KB = fifth;
                LB = sixth;
            }

            public int GB
            {
                get { return _first; }
                private set { _first = value; }
            }

            public int HB
            {
                get { return _second; }
                private set { _second = value; }
            }

            public int IB
            {
                get { return _third; }
                private set { _third = value; }
            }

            public int JB
            {
                get { return _fourth; }
                private set { _fourth = value; }
            }

            public int KB
            {
                get { return _fifth; }
                private set { _fifth = value; }
            }

            public int LB
            {
                get { return _sixth; }
                private set { _sixth = value; }
            }
        }
    }
}
