namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Returns safe area insets for the given screen size; NBG reads right and top as distances
    /// from the far edges.
    /// </summary>
    public interface XAG
    {
        MBG CB(int w, int h);
    }
}
