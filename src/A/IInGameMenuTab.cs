/*
 * A tab builds its header and body under a parent node; the other calls enable, disable, update or
 * dispose it.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A;

public interface IInGameMenuTab
{
    void CreateBody(ISceneNode parent, IMaterialHandle atlas);

    void CreateHeader(ISceneNode parent, IMaterialHandle atlas, Point2D position);

    void Displayed();

    void Disable();

    void Enable();

    void Dispose();

    void UpdateTicker();
}
