namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The rally statistics of one side.
    /// </summary>
    public interface WJD
    {
    }
}
