/*
 * A CD subclass carrying one integer, GC, which the constructor sets and the public setter can
 * change later.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ENB : CD
    {
        private int number;

        public ENB(int number)
        {
            this.GC = number;
        }

        public int GC
        {
            get
            {
                return this.number;
            }
            set
            {
                this.number = value;
            }
        }
    }
}
