using Dalvitro.Unity.TTT.Runtime;

namespace A;

/// <summary>
/// Exposes five service objects, ED to ID.
/// </summary>
public interface LQE
{
    MJF ED { get; }

    IAB FD { get; }

    AAB GD { get; }

    RXE HD { get; }

    KAB ID { get; }
}
