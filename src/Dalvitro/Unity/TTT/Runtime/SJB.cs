/*
 * Holds four integers fixed at construction.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class SJB
    {
        public int EB { get; private set; }
        public int FB { get; private set; }
        public int GB { get; private set; }
        public int HB { get; private set; }

        /// <summary>
        /// Arguments do not map in order: new SJB(1, 2, 3, 4) gives GB 1, FB 2, EB 3, HB 4.
        /// </summary>
        public SJB(int first, int second, int third, int fourth)
        {
            EB = third;
            GB = first;
            FB = second;
            HB = fourth;
        }
    }
}
