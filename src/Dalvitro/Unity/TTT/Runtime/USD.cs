/*
 * Declares USD, a sealed type with no members, based on Unity.Runtime.EHG.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class USD : Unity.Runtime.EHG
    {
    }
}
