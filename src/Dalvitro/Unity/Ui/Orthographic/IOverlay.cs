/*
 * An instance that has a size and a settable Z order.
 */
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.Ui.Orthographic
{
    public interface IOverlay : IInstance
    {
        Size Size { get; }
        float ZOrder { get; set; }
    }
}
