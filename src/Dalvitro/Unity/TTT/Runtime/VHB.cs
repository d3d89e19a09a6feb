namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A shot the computer can pick; LB makes the hit for it.
    /// </summary>
    public interface VHB
    {
        ZHB LB();
    }
}
