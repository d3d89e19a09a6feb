using Dalvitro.Unity.TTT.Runtime;

namespace A;

/// <summary>
/// Extends the IMatchState listener with one more notification.
/// </summary>
public interface CQE : IMatchState
{
    void GD();
}
