namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Base of the events that the HUD cat reacts to; an event is told apart by its type.
    /// </summary>
    public abstract class OCC
    {
    }
}
