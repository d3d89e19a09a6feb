using System;

namespace Dalvitro.Unity.TTT.Interfaces
{
    /// <summary>
    /// Interfaces with the device-level API for replay functionality.
    /// </summary>
    public interface IReplayAdapter
    {
        #region Events

        /// <summary>
        /// The recording is available.
        /// </summary>
        event Action Available;

        /// <summary>
        /// There was an error.
        /// </summary>
        event Action Error;

        /// <summary>
        /// The preview is ready.
        /// </summary>
        event Action PreviewReady;

        /// <summary>
        /// Recording has started.
        /// </summary>
        event Action Started;

        /// <summary>
        /// The recording is not available.
        /// </summary>
        event Action Unavailable;
        #endregion

        #region Properties

        /// <summary>
        /// If there was a preview in progress, was it recorded without displaying (prompting preview).
        /// </summary>
        bool HasPreviewPending { get; }

        /// <summary>
        /// Is the replay facility available.
        /// </summary>
        bool IsAvailable { get; }

        /// <summary>
        /// Whether a recording is in progress.
        /// </summary>
        bool IsRecording { get; }
        #endregion

        #region Public methods

        /// <summary>
        /// Discards a preview that was recorded but not shown.
        /// </summary>
        void DiscardPendingPreview();

        void ShowPreview();

        void StartRecording();

        /// <summary>
        /// displayPreview chooses whether to show the preview when recording stops.
        /// </summary>
        void StopRecording(bool displayPreview);
        #endregion
    }
}
