/*
 * Extends SED with five more read-only members, one of them a Func<UIC>.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface TED : SED
    {
        int UB { get; }

        TYC VB { get; }

        int WB { get; }

        float XB { get; }

        Func<UIC> YB { get; }
    }
}
