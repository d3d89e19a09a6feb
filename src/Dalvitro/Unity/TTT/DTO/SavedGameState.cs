/*
 * Root saved-game record holding a device id plus a main-menu slot and an event slot, whose Is...
 * flags are null checks.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class SavedGameState
    {
        [ProtoMember(1)] public string DeviceId;
        [ProtoMember(2)] public MainMenuGameState MainMenu;
        [ProtoMember(3)] public EventGameState Event;

        public bool IsMainMenu =>
            MainMenu != null;

        public bool IsEvent =>
            Event != null;
    }
}
