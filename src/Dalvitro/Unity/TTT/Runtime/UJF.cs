/*
 * A sealed class with no members, so its instances hold no state.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class UJF
    {
    }
}
