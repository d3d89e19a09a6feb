/*
 * Enumerations that label analytics data: ad kinds, cross-promotion games and sources, career
 * event names, event results and event types. Nearly every member has an explicit integer value.
 * EventResult mixes explicit and implicit values, so reordering its members changes the numbers of
 * Won, Draw, Silver, Gold and the later tiered results.
 */
namespace Dalvitro.Unity.TTT.Analytics
{
    /// <summary>
    /// Starts at 1, so a default (zero) AdType matches no named member.
    /// </summary>
    internal enum AdType
    {
        Rewarded = 1,
        Interstitial = 2
    }

    /// <summary>
    /// The games used in cross-promotional images.
    /// </summary>
    public enum CrossPromoGame
    {
        DartsOfFury = 1
    }

    /// <summary>
    /// The sources of cross-promotional events.
    /// </summary>
    public enum CrossPromoSource
    {
        MainMenuButton = 1,
        TimedPostInstall = 2
    }

    /// <summary>
    /// None is 0, the numbered events run 1 to 27 in sequence, and Vs and GlassTable jump to 100
    /// and 101.
    /// </summary>
    public enum EventName
    {
        None = 0,
        
        AccuracyZones = 1,
        
        RubberVisionOpen = 2,
        
        Skittles = 3,
        
        ChaudharyChallenge = 4,
        
        MostReturns = 5,
        
        VasquezVantage = 6,
        
        CompletelyBattyLeague = 7,
        
        LittleHouse = 8,
        
        ClubChamps = 9,
        
        MostReturnsII = 10,
        
        SpinDoctorsSatelliteEvent = 11,
        
        Squares = 12,
        
        HalvorsensHideout = 13,
        
        HalfTable = 14,
        
        BengtssonBrawl = 15,
        
        ShortBackAndSidesLeague = 16,
        
        SkittlesII = 17,
        
        NationalAssessment = 18,
        
        AccuracyZonesII = 19,
        
        SlickDangerousInvitational = 20,
        
        SquaresII = 21,
        
        FerreiraRocher = 22,
        
        HalfTableII = 23,
        
        SchulzOut = 24,
        
        HighHitsHyperLeague = 25,
        
        LittleHouseII = 26,
        
        WorldChamps = 27,
        
        Vs = 100,
        
        GlassTable = 101,
    }

    /// <summary>
    /// The result of a player's attempt(s) at an event.
    /// </summary>
    public enum EventResult
    {
        #region Applicable to all event types (I.e. use these for Multiplayer, unless Tiered is specified)

        /// <summary>
        /// Lost, Won and Draw are 0 to 2, Bronze to Gold are 3 to 5, and Aborted is 6.
        /// </summary>
        Lost,

        /// <summary>
        /// Implicitly 1, following Lost at 0; Draw is then 2.
        /// </summary>
        Won,

        Draw,

        /// <summary>
        /// The explicit 6 places Aborted after Gold (5), so it does not collide with the tier
        /// values 3 to 5.
        /// </summary>
        Aborted = 6,

        #endregion

        #region Use for Arcade, Career and Quick Game battles that have discreet Tiers affecting trophy status

        /// <summary>
        /// Explicitly 3, so the tiers continue straight after Draw (2); Silver is then 4 and Gold
        /// 5.
        /// </summary>
        Bronze = 3,

        Silver,

        Gold,

        #endregion

        #region Use for Tournaments, where tiers are wins/draw numbers

        /// <summary>
        /// Explicitly 7, after Aborted; the following tiered results count up implicitly, ending
        /// with TieredWonFive at 12.
        /// </summary>
        TieredLostOne = 7,

        TieredWonOne,

        TieredWonTwo,

        TieredWonThree,

        TieredWonFour,

        TieredWonFive,

        #endregion
    }

    /// <summary>
    /// None is 0; the four playable types take 1 to 4.
    /// </summary>
    public enum EventType
    {
        None = 0,
        
        QuickGame = 1,
        
        Career = 2,
        
        Multiplayer = 3,
        
        Arcade = 4,
    }
}
