namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Marks a hit definition.
    /// </summary>
    public interface XHB
    {
    }
}
