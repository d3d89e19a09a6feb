using Dalvitro.Unity.TTT.Runtime;

namespace A;

/// <summary>
/// A match state that can be suspended by a time-out and later resumed.
/// </summary>
public interface ICanResumeFromTimeOut : IMatchState
{
    void ResumeFromTimeOut();
}
