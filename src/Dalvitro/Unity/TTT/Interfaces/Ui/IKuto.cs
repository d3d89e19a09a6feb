/*
 * Drives a Kuto through fight, idle, offset idle, win, lose and quit states, plus stopping and
 * hiding.
 */
using Dalvitro.Unity.Design;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
    // ReSharper disable once MemberCanBeInternal
    public interface IKuto
    {
        #region Public methods

        void Fight();

        void Hide();

        void Idle();

        void IdleWithOffset();

        void Lose();

        void Quit();

        void Stop();

        void Win();
        #endregion
    }
}
