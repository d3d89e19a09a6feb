/*
 * Implements ZT with a single check, AB, that always returns false.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class AU : ZT
    {
        public bool AB()
        {
            return false;
        }
    }
}
