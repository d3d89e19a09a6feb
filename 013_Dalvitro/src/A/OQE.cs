using Dalvitro.Unity.TTT.Runtime;

namespace A;

/// <summary>
/// Read-only access to five objects, including an HRE handler.
/// </summary>
public interface OQE
{
    MJF PB { get; }

    BX QB { get; }

    AAB KB { get; }

    HRE LB { get; }

    CX RB { get; }
}
