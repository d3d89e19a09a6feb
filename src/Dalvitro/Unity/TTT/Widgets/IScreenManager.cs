/*
 * Opens screens after a default delay of 0.1, cancels delayed openings, closes screens and goes
 * modal.
 */
using UnityEngine;
using Dalvitro.Unity.Widgets;
namespace Dalvitro.Unity.TTT.Widgets {
    public interface IScreenManager {
        void CancelDelayedOpening( IManagedScreen screen );
        void Close( IManagedScreen screen );
        void GoModal();
        void Open( IManagedScreen screen, float delay = 0.1f );
    }
}
