/*
 * Declares interface contracts and one enum; nothing here has a body, so all behaviour belongs to
 * the implementing types. Many interfaces only expose read-only JWF values, and many of them are
 * returned by the named properties of CWF and of DWF, which CWF in turn returns as Multiplayer. A
 * second group extends ZDB, QCB and IDisposable and adds methods that mostly take an Action
 * callback, usually through a CP(System.Action) method. A third group extends only IDisposable. No
 * shared state or required call order is declared, so any sequencing rules live with the
 * implementers.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Four read-only JWF values. AEF, AKF, EBF, GWF, HWF, IWF, MUF, OUF and PUF declare the same
    /// four names and types, but C# matches interfaces by type and not by shape. An object of one
    /// can therefore stand in for another only if its class implements both.
    /// </summary>
    public interface AAF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
    }

    /// <summary>
    /// Combines ZDB, QCB and IDisposable with two methods. TS takes the same CGG type as OZE.TS, so
    /// a class implementing both interfaces can satisfy both with one public TS(CGG) method.
    /// </summary>
    public interface ACF : ZDB, QCB, System.IDisposable
    {
        /// <summary>
        /// The same CP(System.Action) signature recurs in ARF, CXE, DFF, DUF, FCF, FTF, GUF, KQF,
        /// LVF, LWE, NQF, ORF, PSF and QWF, so one public method can implement it for several of
        /// them at once.
        /// </summary>
        void CP(System.Action p0);
        void TS(CGG p0);
    }

    public interface AEF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
    }

    public interface AIF : System.IDisposable
    {
        PHB KB { get; }
        /// <summary>
        /// This property is write-only, so implementers receive a VIF but a caller holding only an
        /// AIF cannot read it back. CIF exposes a readable LB of the same type and a KB of the same
        /// PHB type. A class property declared as VIF LB { get; set; } therefore satisfies both
        /// interfaces together.
        /// </summary>
        VIF LB { set; }

        /// <summary>
        /// The constraint limits A to reference types that are or derive from AD, so value types
        /// and unrelated classes fail at compile time. A is inferred from the argument, so MB(x)
        /// binds A to the static type of x, not to its runtime type.
        /// </summary>
        void MB<A>(A p0) where A : class, AD;
    }

    public interface AKF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
    }

    public interface ARF : ZDB, QCB, System.IDisposable
    {
        void CP(System.Action p0);
    }

    public interface ATF : ZDB, QCB, System.IDisposable
    {
        /// <summary>
        /// This is the only CP here that takes a float. A call written as CP() compiles as CP(0f),
        /// because C# inserts the default value at the call site.
        /// </summary>
        void CP(float p0 = 0f);
    }

    public interface BAF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
    }

    /// <summary>
    /// Thirty-one void commands. Only KC and TC, both taking a WFD, and NC, taking a CIB, accept an
    /// argument. QHF extends this set, so any QHF implementer must supply all of these as well.
    /// </summary>
    public interface BGF
    {
        void YB();
        void ZB();
        void AC();
        void BC();
        void CC();
        void DC();
        void EC();
        void FC();
        void GC();
        void HC();
        void IC();
        void JC();
        void KC(WFD p0);
        void LC();
        void MC();
        void NC(CIB p0);
        void OC();
        void PC();
        void QC();
        void RC();
        void SC();
        void TC(WFD p0);
        void UC();
        void VC();
        void WC();
        void XC();
        void YC();
        void ZC();
        void AD();
        void BD();
        void CD();
    }

    public interface BIF
    {
        void NB();
        void OB();
    }

    public interface BKF
    {
        JWF AB { get; }
        JWF BB { get; }
    }

    public interface BXF : System.IDisposable
    {
        /// <summary>
        /// The callback is optional, so MB() passes null. An implementation that invokes it without
        /// a null check would throw NullReferenceException for such calls.
        /// </summary>
        void MB(System.Action p0 = null);
        void NB();
        void OB();
        void PB();
    }

    public interface CAF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
    }

    /// <summary>
    /// Read-only view of five values of five distinct types. PHB is also returned by AIF.KB and
    /// EIF.HD, and VIF is the type that AIF.LB accepts.
    /// </summary>
    public interface CIF
    {
        FDG PB { get; }
        REB QB { get; }
        PHB KB { get; }
        VIF LB { get; }
        SEB RB { get; }
    }

    public interface CKF
    {
        JWF AB { get; }
        JWF BB { get; }
    }

    /// <summary>
    /// Besides three parameterless calls, FB and GB each take one float. The signatures set no
    /// range, so NaN, infinities and negative values all reach the implementation unchanged.
    /// </summary>
    public interface CVF : System.IDisposable
    {
        void EB();
        void FB(float p0);
        void GB(float p0);
        void HB();
        void IB();
    }

    /// <summary>
    /// Aggregate of sixty-two read-only properties, where Lang returns a string and the other
    /// sixty-one return other types. BatSkinSelector, EventDetails, OverlayMessages and Widget
    /// reappear in DWF with the same types. MatchResults, however, is an XDF here but an HRF in
    /// DWF, so code moving between the two cannot assume the same members.
    /// </summary>
    public interface CWF
    {
        MDF ArcadeEventDetails { get; }
        MJF ArcadeLockedEventDetails { get; }
        TZE ArcadeView { get; }
        /// <summary>
        /// AudioSheet, ControlsSheet and EventSheet use the same types (CEF, XJF, DEF) as the
        /// like-named properties of FWF, which CWF also returns through Widget.
        /// </summary>
        CEF AudioSheet { get; }
        UZE BatData { get; }
        ODF BatSelector { get; }
        VZE BatSkinData { get; }
        QUF BatSkinSelector { get; }
        PDF Binder { get; }
        WZE CareerController { get; }
        UAF BoostUnavailableDialogController { get; }
        QDF CareerEventInGame { get; }
        XZE CareerEventsSquares { get; }
        YZE CareerLevelController { get; }
        RDF CareerProgress { get; }
        SDF Common { get; }
        XJF ControlsSheet { get; }
        TDF EventDetails { get; }
        UDF EventName { get; }
        DEF EventSheet { get; }
        QAF FlagData { get; }
        SAF GameService { get; }
        RAF GameServiceMenuView { get; }
        TAF GroupBasedKnockoutEvent { get; }
        VDF HowToPlay { get; }
        ZZE InGameNotifications { get; }
        AAF KnockoutEvent { get; }
        /// <summary>
        /// The only string-typed member of CWF; the interface sets no format for its value.
        /// </summary>
        string Lang { get; }
        BAF LeagueWonAfterLosingLastMatchAnimator { get; }
        LUF Lessons { get; }
        CAF MainMenuView { get; }
        DAF MatchIntroduction { get; }
        XDF MatchResults { get; }
        EAF MatchView { get; }
        FAF MostReturnsTranslations { get; }
        /// <summary>
        /// Returns DWF, so the groups DWF exposes sit one level deeper and are reached as
        /// Multiplayer followed by a DWF property.
        /// </summary>
        DWF Multiplayer { get; }
        YDF OptionsController { get; }
        ZDF OptionsCredits { get; }
        GAF OverlayMessages { get; }
        EBF OptionsLanguage { get; }
        NUF PlayerCards { get; }
        HAF PointOfSale { get; }
        OUF PrestigeExplained { get; }
        IRF Profile { get; }
        AEF QuickGame { get; }
        OJF RandomBoostGiveaway { get; }
        PJF RateUs { get; }
        PUF ReputationExplained { get; }
        JRF SlowDown { get; }
        IAF TimedEventsCommon { get; }
        BEF TimesUp { get; }
        /// <summary>
        /// Returns EWF, whose KnockoutHorizontal and KnockoutVertical properties return FEF and
        /// GEF, both extending EEF. Those values therefore sit three levels below CWF.
        /// </summary>
        EWF Tournament { get; }
        KAF TournamentWonAnimator { get; }
        SZE TrophyData { get; }
        LAF TrophiesView { get; }
        RUF TrophiesWon { get; }
        MAF Tutorial { get; }
        NAF UnlicensedMessageScreen { get; }
        KRF UnlockNewPlayerCard { get; }
        FWF Widget { get; }
        NDF Arena { get; }
        OAF WiffWaffSays { get; }
    }

    public interface CXE : ZDB, QCB, System.IDisposable
    {
        void CP(System.Action p0);
    }

    /// <summary>
    /// Six parameterless void calls. FXF accepts a CXF only through its write-only HB property, so
    /// an FXF implementation is handed a CXF that it cannot expose back through FXF.
    /// </summary>
    public interface CXF
    {
        void QB();
        void RB();
        void SB();
        void TB();
        void UB();
        void VB();
    }

    public interface DAF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
    }

    public interface DFF : ZDB, QCB, System.IDisposable
    {
        void CP(System.Action p0);
    }

    public interface DRF
    {
        JWF AB { get; }
    }

    /// <summary>
    /// Beyond CP, CV maps an OSF to a DCB and DV maps an OSF to an ECB. GV and HV take the same OSF
    /// type but return nothing, and BV, EV and FV take no argument.
    /// </summary>
    public interface DUF : ZDB, QCB, System.IDisposable
    {
        void CP(System.Action p0);
        void BV();
        DCB CV(OSF p0);
        ECB DV(OSF p0);
        void EV();
        void FV();
        void GV(OSF p0);
        void HV(OSF p0);
    }

    /// <summary>
    /// Second aggregate, with twenty-two read-only properties, returned by CWF.Multiplayer. Its
    /// ForfeitSplash property returns DRF, which exposes a single JWF value.
    /// </summary>
    public interface DWF
    {
        QUF BatSkinSelector { get; }
        HWF DisconnectConfirm { get; }
        YJF DisqualificationSplash { get; }
        TDF EventDetails { get; }
        MUF EventTypeSelect { get; }
        GWF ForfeitConfirm { get; }
        DRF ForfeitSplash { get; }
        JUF GameResults { get; }
        PAF GlassTable { get; }
        ERF Lobby { get; }
        IWF LostConnection { get; }
        AKF LostConnectionGameCenter { get; }
        BKF MatchMakingCard { get; }
        HRF MatchResults { get; }
        KUF MiniGameSelect { get; }
        FRF ModeSelect { get; }
        GRF MultiplayerMatchResultsSplash { get; }
        KWF OpponentQuit { get; }
        GAF OverlayMessages { get; }
        CKF TimeOut { get; }
        LRF VersusConfig { get; }
        FWF Widget { get; }
    }

    public interface EAF
    {
        JWF AB { get; }
        JWF BB { get; }
    }

    public interface EBF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
    }

    public interface EHF
    {
        void JB();
        void KB();
        void LB();
        void MB();
    }

    /// <summary>
    /// Same pattern as AIF under other names: a readable PHB (HD), a write-only value (ID, here of
    /// type UPF rather than VIF), and a generic KD with the same class-and-AD constraint as AIF.MB.
    /// It adds six parameterless calls, LD through QD.
    /// </summary>
    public interface EIF : System.IDisposable
    {
        PHB HD { get; }
        UPF ID { set; }

        void KD<A>(A p0) where A : class, AD;
        void LD();
        void MD();
        void ND();
        void OD();
        void PD();
        void QD();
    }

    /// <summary>
    /// Forty-four read-only JWF values named AB through RC. Callers reach each one by name, so
    /// reordering the declarations changes nothing, but renaming one breaks both callers and
    /// implementers.
    /// </summary>
    public interface ERF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
        JWF EB { get; }
        JWF FB { get; }
        JWF GB { get; }
        JWF HB { get; }
        JWF IB { get; }
        JWF JB { get; }
        JWF KB { get; }
        JWF LB { get; }
        JWF MB { get; }
        JWF NB { get; }
        JWF OB { get; }
        JWF PB { get; }
        JWF QB { get; }
        JWF RB { get; }
        JWF SB { get; }
        JWF TB { get; }
        JWF UB { get; }
        JWF VB { get; }
        JWF WB { get; }
        JWF XB { get; }
        JWF YB { get; }
        JWF ZB { get; }
        JWF AC { get; }
        JWF BC { get; }
        JWF CC { get; }
        JWF DC { get; }
        JWF EC { get; }
        JWF FC { get; }
        JWF GC { get; }
        JWF HC { get; }
        JWF IC { get; }
        JWF JC { get; }
        JWF KC { get; }
        JWF LC { get; }
        JWF MC { get; }
        JWF NC { get; }
        JWF OC { get; }
        JWF PC { get; }
        JWF QC { get; }
        JWF RC { get; }
    }

    public interface EWF
    {
        FEF KnockoutHorizontal { get; }
        GEF KnockoutVertical { get; }
        WDF LeagueTable { get; }
        JAF TournamentType { get; }
    }

    public interface FAF
    {
        JWF AB { get; }
        JWF BB { get; }
    }

    public interface FCF : ZDB, QCB, System.IDisposable
    {
        void CP(System.Action p0);
        void XS();
        void YS(System.Action p0);
        void ZS();
        void AT();
    }

    /// <summary>
    /// Extends EEF and adds five JWF values. GEF adds four of the same names (GB, IB, JB and KB)
    /// but not HB, and declares them in a different order, which has no effect because interface
    /// members are matched by name.
    /// </summary>
    public interface FEF : EEF
    {
        JWF GB { get; }
        JWF HB { get; }
        JWF IB { get; }
        JWF JB { get; }
        JWF KB { get; }
    }

    public interface FMF : System.IDisposable
    {
        void IB(System.Action p0);
    }

    public interface FRF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
    }

    public interface FTF : ZDB, QCB, System.IDisposable
    {
        void CP(System.Action p0);
    }

    /// <summary>
    /// Eight of its thirteen properties share the NJF type, and each of them yields an AB and a BB
    /// value. The eight remain separate properties, so each one can return a different NJF
    /// instance.
    /// </summary>
    public interface FWF
    {
        NJF ArcadeQuitLegacyDialog { get; }
        CEF AudioSheet { get; }
        DEF EventSheet { get; }
        NJF CareerEventRestartLegacyDialog { get; }
        NJF CareerQuitLegacyDialog { get; }
        NJF CareerThrowDownRestartLegacyDialog { get; }
        NJF CareerTournamentRestartLegacyDialog { get; }
        XJF ControlsSheet { get; }
        NJF LittleHouseLegacyDialog { get; }
        HEF MatchStatus { get; }
        NJF QuickGameQuitLegacyDialog { get; }
        NJF QuickGameRestartLegacyDialog { get; }
        IEF QuickTips { get; }
    }

    public interface FXF : System.IDisposable
    {
        /// <summary>
        /// Write-only, so an implementer receives the CXF, but a caller holding only an FXF cannot
        /// read it back.
        /// </summary>
        CXF HB { set; }
        void IB();
        void JB();
        void KB();
    }

    public interface GAF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
        JWF EB { get; }
        JWF FB { get; }
        JWF GB { get; }
        JWF HB { get; }
    }

    public interface GEF : EEF
    {
        JWF JB { get; }
        JWF IB { get; }
        JWF GB { get; }
        JWF KB { get; }
    }

    /// <summary>
    /// Like FMF, a disposable type with one Action-taking method (GB here, IB there). The two are
    /// distinct types, so neither can be passed where the other is expected.
    /// </summary>
    public interface GMF : System.IDisposable
    {
        void GB(System.Action p0);
    }

    public interface GRF
    {
        JWF AB { get; }
        JWF BB { get; }
    }

    public interface GUF : ZDB, QCB, System.IDisposable
    {
        void CP(System.Action p0);
    }

    public interface GVF : System.IDisposable
    {
        /// <summary>
        /// Both MB and NB default their callback to null, so MB() and NB() are legal calls that
        /// hand the implementation a null Action.
        /// </summary>
        void MB(System.Action p0 = null);
        void NB(System.Action p0 = null);
        void OB();
        void PB();
    }

    public interface GWF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
    }

    public interface HAF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
        JWF EB { get; }
        JWF FB { get; }
        JWF GB { get; }
        JWF HB { get; }
        JWF IB { get; }
        JWF JB { get; }
        JWF KB { get; }
        JWF LB { get; }
        JWF MB { get; }
        JWF NB { get; }
    }

    public interface HOF
    {
        /// <summary>
        /// GC takes the same OD and HM arguments as FC plus an IG, and neither returns a value. The
        /// other five calls take nothing.
        /// </summary>
        void FC(OD p0, HM p1);
        void GC(OD p0, HM p1, IG p2);
        void HC();
        void IC();
        void JC();
        void KC();
        void LC();
    }

    public interface HRF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
        JWF EB { get; }
        JWF FB { get; }
        JWF GB { get; }
        JWF HB { get; }
        JWF IB { get; }
        JWF JB { get; }
        JWF KB { get; }
        JWF LB { get; }
        JWF MB { get; }
    }

    public interface HWF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
    }

    public interface IAF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
        JWF EB { get; }
        JWF FB { get; }
        JWF GB { get; }
    }

    public interface IRF
    {
        JWF AB { get; }
    }

    public interface IWF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
    }

    public interface JAF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
    }

    public interface JPF : System.IDisposable
    {
        void IB(System.Action p0 = null);
    }

    public interface JRF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
    }

    public interface JUF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
        JWF EB { get; }
    }

    public interface KAF
    {
        JWF AB { get; }
        JWF BB { get; }
    }

    public interface KQF : ZDB, QCB, System.IDisposable
    {
        void CP(System.Action p0);
        void QU();
        void RU();
        void SU();
        void TU();
        void UU();
        void VU();
    }

    /// <summary>
    /// AB is a property, but BB is a method that takes an int. The signature sets no range, so
    /// negative values and zero reach the implementation unchanged.
    /// </summary>
    public interface KRF
    {
        JWF AB { get; }
        JWF BB(int p0);
    }

    public interface KUF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
        JWF EB { get; }
        JWF FB { get; }
    }

    public interface KWF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
    }

    public interface LAF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
    }

    public interface LRF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
        JWF EB { get; }
        JWF FB { get; }
        JWF GB { get; }
    }

    public interface LUF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
        JWF EB { get; }
        JWF FB { get; }
    }

    public interface LVF : ZDB, QCB, System.IDisposable
    {
        void CP(System.Action p0);
    }

    public interface LWE : ZDB, QCB, System.IDisposable
    {
        void CP(System.Action p0);
    }

    public interface MAF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
        JWF EB { get; }
        JWF FB { get; }
        JWF GB { get; }
        JWF HB { get; }
        JWF IB { get; }
        JWF JB { get; }
        JWF KB { get; }
        JWF LB { get; }
        JWF MB { get; }
        JWF NB { get; }
        JWF OB { get; }
        JWF PB { get; }
        JWF QB { get; }
        JWF RB { get; }
        JWF SB { get; }
        JWF TB { get; }
        JWF UB { get; }
        JWF VB { get; }
    }

    public interface MDF
    {
        JWF AB { get; }
    }

    public interface MJF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
    }

    /// <summary>
    /// The widest member of the ZDB/QCB group here, with ten methods. OT and PT take a bare Action,
    /// QT pairs an Action with an OFB, ST pairs one with a string, and TT and UT take a ushort.
    /// </summary>
    public interface MLF : ZDB, QCB, System.IDisposable
    {
        void OT(System.Action p0);
        void PT(System.Action p0);
        void QT(OFB p0, System.Action p1);
        void RT();
        void ST(string p0, System.Action p1);
        /// <summary>
        /// A ushort limits the value to 0 through 65535, and passing an int requires an explicit
        /// cast. For example, 70000 throws OverflowException in a checked context but wraps to 4464
        /// in an unchecked one, since 70000 minus 65536 is 4464.
        /// </summary>
        void TT(ushort p0);
        void UT(ushort p0);
        void VT();
        void WT();
        void XT();
    }

    /// <summary>
    /// Produces NPF values from two kinds of input. CB, DB and GB each take an HRF, while EB and FB
    /// take two ints. Null HRF arguments and negative ints are left to the implementation.
    /// </summary>
    public interface MPF
    {
        NPF CB(HRF p0);
        NPF DB(HRF p0);
        NPF EB(int p0, int p1);
        NPF FB(int p0, int p1);
        NPF GB(HRF p0);
    }

    /// <summary>
    /// No member has an explicit value, so they take 0 through 7 in declaration order: AB is 0, EB
    /// is 4 and HB is 7. default(MTF), like an uninitialised field of this type, is AB. A cast such
    /// as (MTF)8 compiles but matches no named member.
    /// </summary>
    public enum MTF
    {
        AB,
        BB,
        CB,
        DB,
        EB,
        FB,
        GB,
        HB,
    }

    public interface MUF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
    }

    public interface NAF
    {
        JWF AB { get; }
        JWF BB { get; }
    }

    public interface NDF
    {
        /// <summary>
        /// The argument is an optional nullable int, so AB() passes null, which differs from AB(0).
        /// An implementation can therefore tell an omitted value apart from zero.
        /// </summary>
        JWF AB(int? p0 = null);
    }

    public interface NJF
    {
        JWF AB { get; }
        JWF BB { get; }
    }

    /// <summary>
    /// Combines ZDB, QCB and IDisposable like its neighbours but has no CP method; its four members
    /// take no arguments.
    /// </summary>
    public interface NOF : ZDB, QCB, System.IDisposable
    {
        void DS();
        void KU();
        void LU();
        void MU();
    }

    public interface NQF : ZDB, QCB, System.IDisposable
    {
        void CP(System.Action p0);
        void WU();
        void XU();
        void YU();
    }

    public interface NUF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
        JWF EB { get; }
        JWF FB { get; }
        JWF GB { get; }
    }

    public interface OAF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
        JWF EB { get; }
        JWF FB { get; }
        JWF GB { get; }
        JWF HB { get; }
        JWF IB { get; }
        JWF JB { get; }
        JWF KB { get; }
        JWF LB { get; }
        JWF MB { get; }
        JWF NB { get; }
        JWF OB { get; }
        JWF PB { get; }
        JWF QB { get; }
        JWF RB { get; }
        JWF SB { get; }
        JWF TB { get; }
        JWF UB { get; }
        JWF VB { get; }
        JWF WB { get; }
        JWF XB { get; }
        JWF YB { get; }
        JWF ZB { get; }
        JWF AC { get; }
        JWF BC { get; }
        JWF CC { get; }
        JWF DC { get; }
        JWF EC { get; }
        JWF FC { get; }
        JWF GC { get; }
        JWF HC { get; }
        JWF IC { get; }
        JWF JC { get; }
        JWF KC { get; }
        JWF LC { get; }
        JWF MC { get; }
    }

    public interface OJF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
    }

    public interface ORF : ZDB, QCB, System.IDisposable
    {
        void CP(System.Action p0);
    }

    public interface OUF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
    }

    /// <summary>
    /// Its only method is RQ(Action), not CP(Action), so code written against CP for the rest of
    /// this group cannot call an OVF the same way.
    /// </summary>
    public interface OVF : ZDB, QCB, System.IDisposable
    {
        void RQ(System.Action p0);
    }

    /// <summary>
    /// QS, RS and SS each take an Action&lt;string&gt;, a callback that receives one string. TS has
    /// the same CGG signature as ACF.TS, and US takes nothing.
    /// </summary>
    public interface OZE : ZDB, QCB, System.IDisposable
    {
        void QS(System.Action<string> p0);
        void RS(System.Action<string> p0);
        void SS(System.Action<string> p0);
        void TS(CGG p0);
        void US();
    }

    public interface PAF
    {
        JWF AB { get; }
        JWF BB { get; }
    }

    public interface PDF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
    }

    public interface PJF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
        JWF EB { get; }
        JWF FB { get; }
        JWF GB { get; }
        JWF HB { get; }
    }

    public interface PSF : ZDB, QCB, System.IDisposable
    {
        void CP(System.Action p0);
    }

    public interface PUF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
    }

    /// <summary>
    /// Seventy-eight read-only JWF values, AB through ZD. RDF declares the same names up to YD, but
    /// the two are unrelated types, so neither converts to the other.
    /// </summary>
    public interface QAF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
        JWF EB { get; }
        JWF FB { get; }
        JWF GB { get; }
        JWF HB { get; }
        JWF IB { get; }
        JWF JB { get; }
        JWF KB { get; }
        JWF LB { get; }
        JWF MB { get; }
        JWF NB { get; }
        JWF OB { get; }
        JWF PB { get; }
        JWF QB { get; }
        JWF RB { get; }
        JWF SB { get; }
        JWF TB { get; }
        JWF UB { get; }
        JWF VB { get; }
        JWF WB { get; }
        JWF XB { get; }
        JWF YB { get; }
        JWF ZB { get; }
        JWF AC { get; }
        JWF BC { get; }
        JWF CC { get; }
        JWF DC { get; }
        JWF EC { get; }
        JWF FC { get; }
        JWF GC { get; }
        JWF HC { get; }
        JWF IC { get; }
        JWF JC { get; }
        JWF KC { get; }
        JWF LC { get; }
        JWF MC { get; }
        JWF NC { get; }
        JWF OC { get; }
        JWF PC { get; }
        JWF QC { get; }
        JWF RC { get; }
        JWF SC { get; }
        JWF TC { get; }
        JWF UC { get; }
        JWF VC { get; }
        JWF WC { get; }
        JWF XC { get; }
        JWF YC { get; }
        JWF ZC { get; }
        JWF AD { get; }
        JWF BD { get; }
        JWF CD { get; }
        JWF DD { get; }
        JWF ED { get; }
        JWF FD { get; }
        JWF GD { get; }
        JWF HD { get; }
        JWF ID { get; }
        JWF JD { get; }
        JWF KD { get; }
        JWF LD { get; }
        JWF MD { get; }
        JWF ND { get; }
        JWF OD { get; }
        JWF PD { get; }
        JWF QD { get; }
        JWF RD { get; }
        JWF SD { get; }
        JWF TD { get; }
        JWF UD { get; }
        JWF VD { get; }
        JWF WD { get; }
        JWF XD { get; }
        JWF YD { get; }
        JWF ZD { get; }
    }

    public interface QDF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
        JWF EB { get; }
        JWF FB { get; }
        JWF GB { get; }
        JWF HB { get; }
        JWF IB { get; }
        JWF JB { get; }
    }

    /// <summary>
    /// Adds GD to the thirty-one BGF methods, so a QHF can be passed wherever a BGF is expected,
    /// but a BGF cannot be passed where a QHF is expected.
    /// </summary>
    public interface QHF : BGF
    {
        void GD();
    }

    /// <summary>
    /// Returned by both CWF.BatSkinSelector and DWF.BatSkinSelector, with ten JWF values, AB
    /// through JB.
    /// </summary>
    public interface QUF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
        JWF EB { get; }
        JWF FB { get; }
        JWF GB { get; }
        JWF HB { get; }
        JWF IB { get; }
        JWF JB { get; }
    }

    public interface QWF : ZDB, QCB, System.IDisposable
    {
        void CP(System.Action p0);
    }

    public interface RAF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
        JWF EB { get; }
    }

    /// <summary>
    /// Returned by CWF.CareerProgress, with seventy-seven JWF values ending at YD, one short of the
    /// ZD that QAF declares.
    /// </summary>
    public interface RDF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
        JWF EB { get; }
        JWF FB { get; }
        JWF GB { get; }
        JWF HB { get; }
        JWF IB { get; }
        JWF JB { get; }
        JWF KB { get; }
        JWF LB { get; }
        JWF MB { get; }
        JWF NB { get; }
        JWF OB { get; }
        JWF PB { get; }
        JWF QB { get; }
        JWF RB { get; }
        JWF SB { get; }
        JWF TB { get; }
        JWF UB { get; }
        JWF VB { get; }
        JWF WB { get; }
        JWF XB { get; }
        JWF YB { get; }
        JWF ZB { get; }
        JWF AC { get; }
        JWF BC { get; }
        JWF CC { get; }
        JWF DC { get; }
        JWF EC { get; }
        JWF FC { get; }
        JWF GC { get; }
        JWF HC { get; }
        JWF IC { get; }
        JWF JC { get; }
        JWF KC { get; }
        JWF LC { get; }
        JWF MC { get; }
        JWF NC { get; }
        JWF OC { get; }
        JWF PC { get; }
        JWF QC { get; }
        JWF RC { get; }
        JWF SC { get; }
        JWF TC { get; }
        JWF UC { get; }
        JWF VC { get; }
        JWF WC { get; }
        JWF XC { get; }
        JWF YC { get; }
        JWF ZC { get; }
        JWF AD { get; }
        JWF BD { get; }
        JWF CD { get; }
        JWF DD { get; }
        JWF ED { get; }
        JWF FD { get; }
        JWF GD { get; }
        JWF HD { get; }
        JWF ID { get; }
        JWF JD { get; }
        JWF KD { get; }
        JWF LD { get; }
        JWF MD { get; }
        JWF ND { get; }
        JWF OD { get; }
        JWF PD { get; }
        JWF QD { get; }
        JWF RD { get; }
        JWF SD { get; }
        JWF TD { get; }
        JWF UD { get; }
        JWF VD { get; }
        JWF WD { get; }
        JWF XD { get; }
        JWF YD { get; }
    }
}
