using Dalvitro.Unity.TTT.Runtime;

namespace A;

/// <summary>
/// Element built under a parent node from an atlas, with an optional position.
/// </summary>
public interface FWE
{
    void XB(ISceneNode parent, IMaterialHandle atlas);

    void YB(ISceneNode parent, IMaterialHandle atlas, Point2D position);

    void ZB();

    void AC();

    void BC();

    void CC();

    void DC();
}
