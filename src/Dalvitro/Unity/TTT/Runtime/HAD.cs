namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Base of the events of a match that the rules machine reacts to; an event is told apart by
    /// its type.
    /// </summary>
    public abstract class HAD
    {
    }
}
