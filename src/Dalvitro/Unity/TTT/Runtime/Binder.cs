/*
 * Declares read-only contracts for text and data lookups, with AVF as the usual leaf value type.
 * TUF is the root and has one member per screen or feature. Two members lead to further groups:
 * UUF for the multiplayer screens and VUF for the tournament layouts. The small interfaces here
 * hold only AVF properties, and callers reach a value by following a path such as
 * Multiplayer.ForfeitConfirm.AB.
 */
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// TUF exposes this group through LeagueWonAfterLosingLastMatchAnimator.
    /// </summary>
    public interface SYE
    {
        AVF AB { get; }
        AVF BB { get; }
        AVF CB { get; }
    }

    /// <summary>
    /// Reached through TUF.TimedEventsCommon; this is the largest of the fixed-slot groups here,
    /// with seven AVF slots.
    /// </summary>
    public interface ZYE
    {
        AVF AB { get; }
        AVF BB { get; }
        AVF CB { get; }
        AVF DB { get; }
        AVF EB { get; }
        AVF FB { get; }
        AVF GB { get; }
    }

    /// <summary>
    /// Reached through TUF.TrophiesWon.
    /// </summary>
    public interface ITF
    {
        AVF AB { get; }
        AVF BB { get; }
        AVF CB { get; }
    }

    /// <summary>
    /// Reached only through UUF.MiniGameSelect, not directly from TUF.
    /// </summary>
    public interface BTF
    {
        AVF AB { get; }
        AVF BB { get; }
        AVF CB { get; }
        AVF DB { get; }
        AVF EB { get; }
        AVF FB { get; }
    }

    /// <summary>
    /// Reached through TUF.Lessons. Its six slots match BTF, but the two are separate types.
    /// </summary>
    public interface CTF
    {
        AVF AB { get; }
        AVF BB { get; }
        AVF CB { get; }
        AVF DB { get; }
        AVF EB { get; }
        AVF FB { get; }
    }

    /// <summary>
    /// Root of the lookup tree. Each property returns a group typed for one screen or feature, so
    /// adding a screen means adding a property here and declaring its group type.
    /// </summary>
    public interface TUF
    {
        DCF ArcadeEventDetails { get; }
        DIF ArcadeLockedEventDetails { get; }
        KYE ArcadeView { get; }
        TCF AudioSheet { get; }
        LYE BatData { get; }
        FCF BatSelector { get; }
        MYE BatSkinData { get; }
        HTF BatSkinSelector { get; }
        GCF Binder { get; }
        NYE CareerController { get; }
        LZE BoostUnavailableDialogController { get; }
        HCF CareerEventInGame { get; }
        OYE CareerEventsSquares { get; }
        PYE CareerLevelController { get; }
        ICF CareerProgress { get; }
        JCF Common { get; }
        OIF ControlsSheet { get; }
        KCF EventDetails { get; }
        LCF EventName { get; }
        UCF EventSheet { get; }
        HZE FlagData { get; }
        JZE GameService { get; }
        IZE GameServiceMenuView { get; }
        KZE GroupBasedKnockoutEvent { get; }
        MCF HowToPlay { get; }
        QYE InGameNotifications { get; }
        RYE KnockoutEvent { get; }
        /// <summary>
        /// Lang is the only member of TUF that is a plain string rather than a group.
        /// </summary>
        string Lang { get; }
        SYE LeagueWonAfterLosingLastMatchAnimator { get; }
        CTF Lessons { get; }
        TYE MainMenuView { get; }
        UYE MatchIntroduction { get; }
        OCF MatchResults { get; }
        VYE MatchView { get; }
        WYE MostReturnsTranslations { get; }
        /// <summary>
        /// Opens the multiplayer subtree declared as UUF below.
        /// </summary>
        UUF Multiplayer { get; }
        PCF OptionsController { get; }
        QCF OptionsCredits { get; }
        XYE OverlayMessages { get; }
        VZE OptionsLanguage { get; }
        ETF PlayerCards { get; }
        YYE PointOfSale { get; }
        FTF PrestigeExplained { get; }
        ZPF Profile { get; }
        RCF QuickGame { get; }
        FIF RandomBoostGiveaway { get; }
        GIF RateUs { get; }
        GTF ReputationExplained { get; }
        AQF SlowDown { get; }
        ZYE TimedEventsCommon { get; }
        SCF TimesUp { get; }
        /// <summary>
        /// Opens the tournament subtree declared as VUF below.
        /// </summary>
        VUF Tournament { get; }
        BZE TournamentWonAnimator { get; }
        JYE TrophyData { get; }
        CZE TrophiesView { get; }
        ITF TrophiesWon { get; }
        DZE Tutorial { get; }
        EZE UnlicensedMessageScreen { get; }
        BQF UnlockNewPlayerCard { get; }
        WUF Widget { get; }
        ECF Arena { get; }
        FZE WiffWaffSays { get; }
    }

    /// <summary>
    /// BatSkinSelector, EventDetails, OverlayMessages and Widget use the same types here as the
    /// matching TUF members, so one implementation of each group can serve both paths.
    /// </summary>
    public interface UUF
    {
        HTF BatSkinSelector { get; }
        YUF DisconnectConfirm { get; }
        PIF DisqualificationSplash { get; }
        KCF EventDetails { get; }
        DTF EventTypeSelect { get; }
        XUF ForfeitConfirm { get; }
        UPF ForfeitSplash { get; }
        ATF GameResults { get; }
        GZE GlassTable { get; }
        VPF Lobby { get; }
        ZUF LostConnection { get; }
        RIF LostConnectionGameCenter { get; }
        SIF MatchMakingCard { get; }
        YPF MatchResults { get; }
        BTF MiniGameSelect { get; }
        WPF ModeSelect { get; }
        XPF MultiplayerMatchResultsSplash { get; }
        BVF OpponentQuit { get; }
        XYE OverlayMessages { get; }
        TIF TimeOut { get; }
        CQF VersusConfig { get; }
        WUF Widget { get; }
    }

    public interface VUF
    {
        WCF KnockoutHorizontal { get; }
        XCF KnockoutVertical { get; }
        NCF LeagueTable { get; }
        AZE TournamentType { get; }
    }

    /// <summary>
    /// Reached through UUF.ForfeitConfirm. It has the same four-slot shape as YUF and GTF.
    /// </summary>
    public interface XUF
    {
        AVF AB { get; }
        AVF BB { get; }
        AVF CB { get; }
        AVF DB { get; }
    }

    /// <summary>
    /// Reached through UUF.DisconnectConfirm.
    /// </summary>
    public interface YUF
    {
        AVF AB { get; }
        AVF BB { get; }
        AVF CB { get; }
        AVF DB { get; }
    }

    /// <summary>
    /// Reached through TUF.RateUs; it has eight slots, AB through HB.
    /// </summary>
    public interface GIF
    {
        AVF AB { get; }
        AVF BB { get; }
        AVF CB { get; }
        AVF DB { get; }
        AVF EB { get; }
        AVF FB { get; }
        AVF GB { get; }
        AVF HB { get; }
    }

    /// <summary>
    /// Reached through TUF.ReputationExplained.
    /// </summary>
    public interface GTF
    {
        AVF AB { get; }
        AVF BB { get; }
        AVF CB { get; }
        AVF DB { get; }
    }
}
