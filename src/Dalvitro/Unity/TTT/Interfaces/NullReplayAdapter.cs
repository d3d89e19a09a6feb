/*
 * Replay adapter that reports itself available but never records or previews. Every event discards
 * its handlers, the recording and preview calls do nothing, and IsRecording and HasPreviewPending
 * stay false.
 */
using System;

namespace Dalvitro.Unity.TTT.Interfaces
{
    public class NullReplayAdapter : IReplayAdapter
    {
        public event Action Available
        {
            add { }
            remove { }
        }

        public event Action Error
        {
            add { }
            remove { }
        }

        public event Action PreviewReady
        {
            add { }
            remove { }
        }

        public event Action Started
        {
            add { }
            remove { }
        }

        public event Action Unavailable
        {
            add { }
            remove { }
        }

        public bool HasPreviewPending
        {
            get { return false; }
        }

        public bool IsAvailable
        {
            // This reads true while IsRecording stays false after StartRecording, so code gated on
            // IsAvailable runs but no Started or PreviewReady event follows.
            get { return true; }
        }

        public bool IsRecording
        {
            get { return false; }
        }

        public void DiscardPendingPreview()
        {
        }

        public void ShowPreview()
        {
        }

        public void StartRecording()
        {
        }

        public void StopRecording(bool displayPreview)
        {
        }
    }
}
