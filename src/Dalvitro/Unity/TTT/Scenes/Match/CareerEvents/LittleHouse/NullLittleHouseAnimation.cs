/*
 * Null-object animation whose members all do nothing, so callers can animate, pause and dispose it
 * without null checks.
 */
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse {
    public class NullLittleHouseAnimation : ILittleHouseAnimation {
        public void Animate(IInstance instance) { }
        public void Pause() { }
        public void Dispose() { }
        public void Resume() { }
    }
}
