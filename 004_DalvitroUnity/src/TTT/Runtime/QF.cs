using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    [Flags]
    public enum QF
    {
        AB = BB,
        BB = 1,
        CB = 2,
        DB = BB | CB
    }
}
