/*
 * Reached through BEF.Multiplayer, this groups typed read-only contracts. BatSkinSelector returns
 * the same RCF type as the property of that name on BEF.
 */
namespace A;

public interface CEF
{
    RCF BatSkinSelector { get; }

    EEF DisconnectConfirm { get; }

    WRE DisqualificationSplash { get; }

    NCF EventTypeSelect { get; }

    DEF ForfeitConfirm { get; }

    AZE ForfeitSplash { get; }

    KCF GameResults { get; }

    BZE Lobby { get; }

    /// <summary>
    /// LostConnection and LostConnectionGameCenter are separate properties with different types,
    /// FEF and YRE.
    /// </summary>
    FEF LostConnection { get; }

    YRE LostConnectionGameCenter { get; }

    ZRE MatchMakingCard { get; }

    EZE MatchResults { get; }

    LCF MiniGameSelect { get; }

    CZE ModeSelect { get; }

    DZE MultiplayerMatchResultsSplash { get; }

    HEF OpponentQuit { get; }

    ASE TimeOut { get; }

    IZE VersusConfig { get; }
}
