namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Returns safe area insets for the given screen size; ScreenMetrics reads right and top as distances
    /// from the far edges.
    /// </summary>
    public interface ISafeAreaProvider
    {
        EdgeRect GetPadding(int w, int h);
    }
}
