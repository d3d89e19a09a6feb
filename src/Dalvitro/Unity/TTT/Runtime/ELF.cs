/*
 * Hands out increasing uint values, returning 1 on the first call.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ELF
    {
        private uint counter;

        public uint BB()
        {
            return ++counter;
        }
    }
}
