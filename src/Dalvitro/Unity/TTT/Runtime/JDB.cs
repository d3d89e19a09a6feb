/*
 * Adds no members to CD, so only its type tells it apart.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity.TTT.DTO;

    public sealed class JDB : CD
    {
    }
}
