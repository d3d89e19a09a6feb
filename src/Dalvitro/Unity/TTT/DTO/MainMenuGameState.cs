/*
 * Main-menu snapshot made of six boolean flags under tags 1 to 6, each false on a new instance.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class MainMenuGameState
    {
        [ProtoMember(1)] public bool Arcade;
        [ProtoMember(2)] public bool BinderClub;
        [ProtoMember(3)] public bool BinderNational;
        [ProtoMember(4)] public bool BinderInternational;
        [ProtoMember(5)] public bool QuickGame;
        [ProtoMember(6)] public bool Workbench;
    }
}
