namespace Dalvitro.Unity.TTT.Interfaces
{
    /// <summary>
    /// Behaviour when a game ends that is related to the device-level replay feature.
    /// </summary>
    public interface IReplayListener
    {
        #region Public methods

        /// <summary>
        /// If the preview has become ready, then display it.
        /// </summary>
        void DisplayWhenReady();

        /// <summary>
        /// Stop the recording without presenting a preview.
        /// </summary>
        void Stop();
        #endregion
    }
}
