namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Gives the strategy that picks the computer's hits.
    /// </summary>
    public interface WWB
    {
        YWB GetStrategy();
    }
}
