/*
 * Declares RewardType with three members: Boost, Gold and Reputation.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public enum RewardType
    {
        Boost,
        Gold,
        Reputation
    }
}
