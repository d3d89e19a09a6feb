using Dalvitro.Unity.TTT.Runtime;

namespace A;

/// <summary>
/// Extends the KOE listener with one more notification.
/// </summary>
public interface CQE : KOE
{
    void GD();
}
