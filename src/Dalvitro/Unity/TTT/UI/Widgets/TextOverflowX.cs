/*
 * Six text overflow modes, with Wrapped as the default zero value.
 */
namespace Dalvitro.Unity.TTT.UI.Widgets {
    public enum TextOverflowX {
        Wrapped,
        Visible,
        Hidden,
        Aposiopesis,
        Scaled,
        ScaledThenHidden
    }
}
