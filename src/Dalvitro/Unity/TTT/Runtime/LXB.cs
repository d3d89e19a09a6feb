/*
 * Holds FHC, an enum with three members, and the interface DIC, whose BB method takes three Action
 * callbacks.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public enum FHC
    {
        AB,
        BB,
        CB
    }
    public interface DIC
    {
        IKC BB(LKC p0, XJC p1, SMB p2, System.Action p3, System.Action p4, System.Action p5);
    }
}
