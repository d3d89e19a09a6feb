using Dalvitro.Unity.TTT.Runtime;

namespace A;

/// <summary>
/// Element built under a parent node from an atlas, with an optional position.
/// </summary>
public interface FWE
{
    void XB(ISceneNode parent, SM atlas);

    void YB(ISceneNode parent, SM atlas, Point2D position);

    void ZB();

    void AC();

    void BC();

    void CC();

    void DC();
}
