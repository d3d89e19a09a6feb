/*
 * A scene node with a Dimensions size and a settable ZOrder.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public interface IOverlayNode : ISceneNode
    {
        Dimensions Size { get; }

        float ZOrder { get; set; }
    }
}
