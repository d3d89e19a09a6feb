/*
 * Sealed exception derived from AJF that adds nothing but a parameterless constructor.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class BJF : AJF
    {
        public BJF()
        {
        }
    }
}
