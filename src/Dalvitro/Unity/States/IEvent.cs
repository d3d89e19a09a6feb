namespace Dalvitro.Unity.States
{
    /// <summary>
    /// An event a state machine hands to its current state; handlers match on its runtime type.
    /// </summary>
    public interface IEvent
    {
    }
}
