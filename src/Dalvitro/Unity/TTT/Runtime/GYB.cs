namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Base of the events that a bat hands to the match; an event is told apart by its type.
    /// </summary>
    public class GYB
    {
    }
}
