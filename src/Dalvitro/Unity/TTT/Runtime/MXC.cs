/*
 * Enumeration with three values, TE, XE and YE, numbered 0 to 2 by default.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public enum MXC
    {
        TE,
        XE,
        YE
    }
}
