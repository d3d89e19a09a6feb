/*
 * Marks match states that a time-out can return to; TransitionTo_TimeOut accepts only such states.
 */
namespace Dalvitro.Unity.TTT.UI.Match.Interfaces
{
    public interface ICanResumeFromTimeOut : IMatchState
    {
        void ResumeFromTimeOut();
    }
}
