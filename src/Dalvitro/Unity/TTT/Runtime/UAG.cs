/*
 * Interface returning IntEdgeRect values, one of them computed from a width and height in dp.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public interface UAG
    {
        IntEdgeRect AB();
        IntEdgeRect BB(float widthDp, float heightDp);
    }
}
