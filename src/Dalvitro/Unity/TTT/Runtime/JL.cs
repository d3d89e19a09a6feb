namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Marks the events that a state machine hands to its states.
    /// </summary>
    public interface JL
    {
    }
}
