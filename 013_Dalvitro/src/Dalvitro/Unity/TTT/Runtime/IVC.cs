namespace Dalvitro.Unity.TTT.Runtime
{
    public enum IVC
    {
        Boost,
        Gold,
        Reputation
    }
}
