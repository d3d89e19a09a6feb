/*
 * Read-only interface with an int, two booleans and a JAG value.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface IAG
    {
        int EB { get; }
        Boolean FB { get; }
        Boolean GB { get; }
        JAG HB { get; }
    }
}
