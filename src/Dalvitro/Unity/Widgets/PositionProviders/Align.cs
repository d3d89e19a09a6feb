/*
 * Horizontal alignment, where Centre is zero and therefore the default value.
 */
namespace Dalvitro.Unity.Widgets.PositionProviders
{
    public enum Align
    {
        Centre = 0,
        Left = 1,
        Right = 2
    }
}
