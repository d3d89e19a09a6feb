/*
 * Implements CD by carrying one int, set once in the constructor and read through FC.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class QU : CD
    {
        private int number;

        public QU(int value)
        {
            FC = value;
        }

        public int FC
        {
            get { return number; }
            private set { number = value; }
        }
    }
}
