/*
 * Declares an empty sealed subclass of CD that adds no members.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ALB : CD
    {
    }
}
