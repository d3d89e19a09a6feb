namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The bat of a player in a match.
    /// </summary>
    public interface PKD : NFB
    {
    }
}
