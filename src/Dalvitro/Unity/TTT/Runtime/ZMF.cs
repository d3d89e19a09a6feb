/*
 * Declares enum ZMF; its three members AB to CB take values 0 to 2.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public enum ZMF
    {
        AB,
        BB,
        CB
    }
}
