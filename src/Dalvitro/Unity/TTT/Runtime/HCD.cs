/*
 * Pairs a cell array with a count. The array reference is kept as given, not copied, and the count
 * is never checked against the array's length.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class HCD
    {
        private int[] _cells;
        private int _count;

        public HCD(int[] cells, int count)
        {
            CB = cells;
            DB = count;
        }

        public int[] CB
        {
            get { return _cells; }
            private set { _cells = value; }
        }

        public int DB
        {
            get { return _count; }
            private set { _count = value; }
        }
    }
}
