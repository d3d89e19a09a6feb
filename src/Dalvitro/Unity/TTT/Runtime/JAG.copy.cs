/*
 * Enumeration with three members, which IAG.HB exposes.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public enum JAG
    {
        AB, BB, CB
    }
}
