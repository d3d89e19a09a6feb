/*
 * Read-only bundle holding a Logger, BX and CX, plus KB and LB, which MQE also declares.
 */
using Dalvitro.Unity.TTT.Runtime;
using Lanrimex.Core.Diagnostics;

namespace A;

public interface OQE
{
    Logger PB { get; }

    BX QB { get; }

    AAB KB { get; }

    HRE LB { get; }

    CX RB { get; }
}
