/*
 * Gathers 22 named read-only views into one contract, each property returning a different
 * interface type. Examples are XPF for Widget, WKF for Lobby, ZKF for MatchResults and VKQ for
 * ForfeitSplash. A caller holding one VPF can reach every sub-contract from it. Adding or retyping
 * a property here changes every implementer.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface VPF
    {
        XPF Widget { get;}
        LXE EventDetails { get;}
        SDF LostConnectionGameCenter { get;}
        AQF LostConnection { get;}
        XKF ModeSelect { get;}
        YKF MultiplayerMatchResultsSplash { get;}
        ZKF MatchResults { get;}
        WKF Lobby { get;}
        YTE OverlayMessages { get;}
        CQF OpponentQuit { get;}
        VKQ ForfeitSplash { get;}
        YPF ForfeitConfirm { get;}
        ZPF DisconnectConfirm { get;}
        TDF MatchMakingCard { get;}
        BOF GameResults { get;}
        HUE GlassTable { get;}
        COF MiniGameSelect { get;}
        DLF VersusConfig { get;}
        IOF BatSkinSelector { get;}
        UDF TimeOut { get;}
        QDF DisqualificationSplash { get;}
        EOF EventTypeSelect { get;}
    }
}
