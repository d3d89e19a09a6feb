/*
 * Holds a single unsigned score, read through BB and replaced only by CB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class UDE
    {
        private uint score;

        public uint BB
        {
            get => score;
            private set => score = value;
        }

        public void CB(uint value) => BB = value;
    }
}
