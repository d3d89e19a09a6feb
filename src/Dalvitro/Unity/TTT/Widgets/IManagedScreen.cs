/*
 * Disposable screen contract: delayed opening that can be cancelled, closing, state reporting and
 * input disabling with an optional duration.
 */
using System;

namespace Dalvitro.Unity.TTT.Widgets {
    public interface IManagedScreen : IDisposable {
        void CancelDelayedOpening();
        void Open(float delay = 0);
        void Close();
        ManagedScreenStates State { get; }
        void DisableInput(float? duration = null);
    }
}
