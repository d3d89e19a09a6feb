namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Base of the messages sent on the message bus; a message is routed by its type.
    /// </summary>
    public interface CD : IBroadcastEvent
    {
    }
}
