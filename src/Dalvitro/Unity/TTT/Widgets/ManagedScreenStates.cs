/*
 * Six lifecycle states that a managed screen reports through its State property.
 */
namespace Dalvitro.Unity.TTT.Widgets {
    public enum ManagedScreenStates {
        Initialised,
        DelayedOpening,
        Opening,
        Open,
        Closing,
        Closed
    }
}
