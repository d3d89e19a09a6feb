/*
 * Reports whether music is currently playing.
 */
namespace Dalvitro.Unity.TTT.Interfaces
{
    // ReSharper disable once UnusedMemberInSuper.Global
    public interface IAudioAdapter
    {
        #region Public methods

        bool IsMusicPlaying();
        #endregion

    }
}
