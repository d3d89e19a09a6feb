namespace Dalvitro.Unity
{
    /// <summary>
    /// Marks an event that Context.Eventing broadcasts to every subscriber of its type.
    /// </summary>
    public interface IBroadcastEvent
    {
    }
}
