/*
 * Read-only bundle of a Logger and four typed values, including an AAB and an RXE.
 */
using Dalvitro.Unity.TTT.Runtime;
using Lanrimex.Core.Diagnostics;

namespace A;

public interface LQE
{
    Logger ED { get; }

    IAB FD { get; }

    AAB GD { get; }

    RXE HD { get; }

    KAB ID { get; }
}
