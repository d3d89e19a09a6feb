/*
 * Drives a career hub screen. It builds a view that calls back into this class for navigation, and
 * from there opens one of three level screens, an overview, a side screen or a slow-down notice,
 * keeping at most one tracked screen in activeScreen. Entry runs through IE, AJ or EF, and exit
 * runs through HE or Dispose, both of which end in Release. The scenery (JB/HB) and careerChannel
 * (GB/EB) calls are paired: JB and GB run before another screen takes over, and HB and EB run when
 * the hub regains focus. Player progress in MOB.QB.XB both locks levels and picks the hub message.
 */
using System;
using System.Collections.Generic;

using Dalvitro.Unity;

using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {

  public sealed class DRC : HBB, IDisposable, IBB {

    readonly JKD frontEnd;
    readonly UT scenery;
    readonly THB careerChannel;
    readonly SNC transitions;
    readonly Action<float> onLeave;
    readonly IRC view;
    /// <summary>
    /// The screen currently in front of the hub, or null. GE asks it for its state, and Release and
    /// OnLevelScreenClosed dispose it.
    /// </summary>
    DBB activeScreen;
    /// <summary>
    /// Set once by HE. After that, further HE calls and Dispose do nothing, so Release runs only
    /// from the view's closing callback.
    /// </summary>
    bool isLeaving;
    WV slowDown;
    FRB currentRun;

    public DRC( QD parent, QKD layout, JKD frontEnd, Action<float> onLeave ) {
      this.frontEnd = frontEnd;
      this.onLeave = onLeave;
      this.scenery = OD.DB<UT>();
      this.careerChannel = new THB( "CareerController" );
      this.transitions = new SNC( null, null, null );
      // The view gets the navigation methods and the message source as callbacks, so its buttons
      // route back into this class.
      this.view = new IRC( parent, this.transitions, layout, frontEnd, ShowOverview, new Action( OpenSideScreen ), new Action( OpenClub ), new Action( OpenNational ), OpenInternational, GetCareerMessage );
    }

    /// <summary>
    /// Release runs only after the view finishes YB, and onDone runs after that.
    /// </summary>
    public void HE( RQC entry, Action onDone ) {
      if ( this.isLeaving ) return;
      this.isLeaving = true;
      this.view.YB( entry, () => { this.Release(); onDone(); } );
    }

    public void IE() {
      KGB.EB( this );
      this.view.WB( OnShown );
    }

    public void AJ( Action onShown ) {
      KGB.EB( this );
      this.scenery.JB();
      this.scenery.IB();
      this.view.BC( onShown );
      this.view.AC();
    }

    public void EF( Action onShown ) {
      KGB.EB( this );
      this.scenery.HB();
      // onShown runs after the view's IC and the channel's EB, and before the front end's OB.
      this.view.BC( () => { this.view.IC(); this.careerChannel.EB( 0.5f, 10.0f ); onShown(); this.frontEnd.OB( 0.0f, BD.YC.IB ); } );
    }

    public void Dispose() {
      if ( this.isLeaving ) return;
      Release();
    }

    /// <summary>
    /// BJ, CJ and DJ build a level screen without checking progress and hand it back unshown. FJ
    /// and GJ instead go through TryOpenLevel.
    /// </summary>
    public OMC BJ() {
      return CreateLevelScreen( VYB.AB, UYB.WB(), GRB.OB, CreateClubPanel, GetClubBinder );
    }

    public OMC CJ() {
      return CreateLevelScreen( VYB.CB, UYB.XB(), GRB.PB, CreateInternationalPanel, GetInternationalBinder );
    }

    public OMC DJ() {
      return CreateLevelScreen( VYB.BB, UYB.YB(), GRB.QB, CreateNationalPanel, GetNationalBinder );
    }

    public void EJ() {
      OpenClub();
    }

    public void FJ() {
      OpenInternational();
    }

    public void GJ() {
      OpenNational();
    }

    /// <summary>
    /// OnBack is registered here and removed again in Release. UpdateLocks runs before
    /// transitions.MB calls onDone, so the locks already match progress.
    /// </summary>
    public void JE( Action onDone ) {
      this.frontEnd.NB( OnBack );
      this.view.FC();
      UpdateLocks();
      this.transitions.MB( onDone );
    }

    public JTD GE() {
      // With no active screen, or one whose GE returns null, this returns a new JTD with FB set.
      return this.activeScreen == null ? new JTD { FB = true } : this.activeScreen.GE() ?? new JTD { FB = true };
    }

    public void KE( Action callback ) {
      this.view.GC( callback );
    }

    /// <summary>
    /// The run is graded from the last event, so an empty list gives index -1, which is out of
    /// range. The run must exist before createPanel, because the panel is built from run.NB.
    /// </summary>
    void OpenLevel( VYB level, IList<SYB> events, Func<SYB, GRB> toGrade, Func<FRB, GOC> createPanel, Func<ERC> getBinder ) {
      this.scenery.JB();
      this.careerChannel.GB();
      int stage = MOB.QB.YB.HD;
      this.currentRun = new FRB( toGrade( events[events.Count - 1] ), stage );
      GOC panel = createPanel( this.currentRun );
      ERC binder = getBinder();
      binder.NB = new UPC( stage, events );
      ShowLevelScreen( level, panel, binder, this.currentRun );
    }

    /// <summary>
    /// Does the setup of OpenLevel and also resets the view. It returns the screen without showing
    /// it, and the screen's close callback disposes the panel before OnLevelScreenClosed runs.
    /// </summary>
    OMC CreateLevelScreen( VYB level, IList<SYB> events, Func<SYB, GRB> toGrade, Func<FRB, GOC> createPanel, Func<ERC> getBinder ) {
      BD.YC.HB();
      this.scenery.JB();
      this.scenery.IB();
      this.careerChannel.GB();
      int stage = MOB.QB.YB.HD;
      ERC binder = getBinder();
      binder.NB = new UPC( stage, events );
      this.currentRun = new FRB( toGrade( events[events.Count - 1] ), stage );
      this.view.BC( null );
      this.view.AC();
      this.view.TB.EC();
      GOC panel = createPanel( this.currentRun );
      OMC screen = new OMC( level, panel, this.transitions, binder, this.currentRun, this.frontEnd, RestoreView, () => { SJ.AB( panel ); OnLevelScreenClosed(); }, FocusView );
      this.activeScreen = screen;
      return screen;
    }

    void UpdateLocks() {
      // Example: with XB cast to 0 both flags are true, with 1 only the second is true, and with 2
      // or more neither is.
      this.view.TB.MC( (int)MOB.QB.XB < 1, (int)MOB.QB.XB < 2 );
    }

    void ShowOverview() {
      BD.YC.HB();
      this.scenery.JB();
      this.careerChannel.GB();
      this.frontEnd.MB( null );
      this.view.AC();
      // Closing the overview calls OnLevelScreenClosed, so it is torn down like a level screen.
      PQC overview = new PQC( this.view.UB, this.view.DC, OnLevelScreenClosed );
      overview.MH();
      this.activeScreen = overview;
    }

    void OnBack() {
      BD.YC.HB();
      this.scenery.JB();
      this.careerChannel.GB();
      this.frontEnd.JB();
      this.view.XB();
      this.onLeave( 0.6f );
    }

    void OpenClub() {
      // The club opens without a progress check. This flag stops GetCareerMessage from asking the
      // player to open the club binder.
      MOB.RB.UB = true;
      OpenLevel( VYB.AB, UYB.WB(), GRB.OB, CreateClubRunPanel, GetClubRunBinder );
    }

    void Release() {
      // Removes OnBack, added by JE and OnLevelScreenClosed, and OnLevelChanged, added by OnShown.
      // It then passes every owned part to SJ.AB.
      if ( this.frontEnd != null ) this.frontEnd.KB( OnBack );
      MOB.QB.TB -= OnLevelChanged;
      SJ.AB( this.careerChannel );
      SJ.AB( this.slowDown );
      SJ.AB( this.currentRun );
      SJ.AB( this.transitions );
      SJ.AB( this.view );
      SJ.AB( this.activeScreen );
    }

    void OpenSideScreen() {
      BD.YC.HB();
      // The side screen is not tracked, so GE reports the default state until it closes.
      this.activeScreen = null;
      this.scenery.JB();
      this.careerChannel.GB();
      this.view.ZB();
      KU.BB.ZB( OnSideScreenClosed );
    }

    void OpenInternational() {
      VYB level = VYB.CB;
      TryOpenLevel( UYB.XB(), level, GRB.PB, CreateInternationalRunPanel, GetInternationalRunBinder, OpenInternational );
    }

    void OpenNational() {
      VYB level = VYB.BB;
      TryOpenLevel( UYB.YB(), level, GRB.QB, CreateNationalRunPanel, GetNationalRunBinder, OpenNational );
    }

    void OnLevelChanged( int level ) {
      UpdateLocks();
      this.view.LC();
    }

    void CloseSlowDown() {
      this.frontEnd.OB( 0.0f, BD.YC.IB );
      this.view.IC();
      SJ.AB( this.slowDown );
    }

    /// <summary>
    /// The checks run in priority order and the first match wins. When MOB.VB.TB is set, the
    /// message embeds MOB.VB.UB through HK.BB; otherwise a fixed line is used. Example: XB equal to
    /// VYB.BB with no name gives the National star line, unless UYB.FC or UYB.EC matched first.
    /// </summary>
    string GetCareerMessage() {
      bool hasName = MOB.VB.TB;
      string name = MOB.VB.UB;
      if ( UYB.FC() ) {
        return hasName ? HK.BB( "Well done {0}! Your Career is complete!", name ) : "Wow! You've done it all - your career is complete!";
      }
      if ( UYB.EC() ) {
        // Within the EC case, BC being true picks the gold challenge over the championships line,
        // with or without a name.
        if ( UYB.BC() ) return "Amazing! Now can you win Gold in all your events?";
        return hasName ? HK.BB( "{0}, go for the World Championships!", name ) : "Can you win the World Championships?";
      }
      if ( MOB.QB.XB == VYB.CB ) {
        return hasName ? HK.BB( "{0}, you're an International superstar!", name ) : "You're an International superstar. Go! Go! Go!";
      }
      if ( MOB.QB.XB == VYB.BB ) {
        return hasName ? HK.BB( "{0}, you're a National star. Keep going!", name ) : "You're a National star. Keep going!";
      }
      // This is reached only outside the national and international stages. Until OpenClub sets
      // MOB.RB.UB, the message points to the club binder.
      if ( !MOB.RB.UB ) {
        return hasName ? HK.BB( "{0}, open the Club binder to start. Good luck!", name ) : "Open the Club binder to start your promising career!";
      }
      return hasName ? HK.BB( "{0}, progress your Club career. Get busy!", name ) : "Progress your Club career. Get busy!";
    }

    void ShowLevelScreen( VYB level, GOC panel, ERC binder, FRB run ) {
      BD.YC.HB();
      this.view.AC();
      this.frontEnd.MB( null );
      this.view.TB.EC();
      OMC screen = new OMC( level, panel, this.transitions, binder, run, this.frontEnd, RestoreRunView, () => { SJ.AB( panel ); OnLevelScreenClosed(); }, FocusRunView );
      this.activeScreen = screen;
      // Runs view.KC, screen.JE, screen.MH and transitions.KB as one chain, in that order.
      MC.EB( this.view.KC ).GB( screen.JE ).GB( screen.MH ).GB( this.transitions.KB ).FB( null );
    }

    void TryOpenLevel( IList<SYB> events, VYB level, Func<SYB, GRB> toGrade, Func<FRB, GOC> createPanel, Func<ERC> getBinder, Action retry ) {
      // When progress is below the requested level, nothing opens. A slow-down screen is built
      // instead, and its close callback CloseSlowDown disposes it.
      if ( MOB.QB.XB < level ) {
        // Slow down.
        BD.YC.HB();
        this.slowDown = OD.DB<TY>().CreateSlowDown( new ZV(), this.view.VB, level, CloseSlowDown );
        MC.EB( this.slowDown.SI ).EB( this.frontEnd.MB, this.view.EC ).GB( this.slowDown.RI ).GB( BD.YC.IB ).FB( null );
      } else {
        UpdateLocks();
        OpenLevel( level, events, toGrade, createPanel, getBinder );
      }
    }

    /// <summary>
    /// Shared close path for level screens and the overview. It restores the hub, disposes the run
    /// and the screen, clears activeScreen and registers OnBack again.
    /// </summary>
    void OnLevelScreenClosed() {
      KGB.EB( this );
      this.careerChannel.EB( 0.5f, 10.0f );
      this.view.TB.GC();
      this.view.JC();
      this.view.LC();
      SJ.AB( this.currentRun );
      SJ.AB( this.activeScreen );
      this.activeScreen = null;
      this.scenery.HB();
      this.frontEnd.NB( OnBack );
      this.frontEnd.OB( 0.0f, BD.YC.IB );
    }

    void OnShown() {
      this.careerChannel.EB( 0.5f, 10.0f );
      // Paired with the removal in Release.
      MOB.QB.TB += OnLevelChanged;
      this.scenery.HB();
      BD.YC.IB();
    }

    /// <summary>
    /// The club, international and national panel/binder pairs all come from view.TB. The Run
    /// variants below build the same objects for the OpenLevel path.
    /// </summary>
    GOC CreateClubPanel( FRB run ) {
      return new HRC( this.view.TB.AC, run.NB );
    }

    ERC GetClubBinder() {
      return this.view.TB.AC;
    }

    GOC CreateInternationalPanel( FRB run ) {
      return new JOC( this.view.TB, run.NB );
    }

    ERC GetInternationalBinder() {
      return this.view.TB.BC;
    }

    GOC CreateNationalPanel( FRB run ) {
      return new MOC( this.view.TB, run.NB );
    }

    ERC GetNationalBinder() {
      return this.view.TB.CC;
    }

    void RestoreView() {
      this.view.DC();
    }

    void FocusView() {
      this.view.CC( this.view.VB );
    }

    GOC CreateClubRunPanel( FRB run ) {
      return new HRC( this.view.TB.AC, run.NB );
    }

    ERC GetClubRunBinder() {
      return this.view.TB.AC;
    }

    void OnSideScreenClosed() {
      this.scenery.HB();
      this.careerChannel.EB( 0.5f, 10.0f );
      this.view.HC();
      BD.YC.IB();
    }

    GOC CreateInternationalRunPanel( FRB run ) {
      return new JOC( this.view.TB, run.NB );
    }

    ERC GetInternationalRunBinder() {
      return this.view.TB.BC;
    }

    GOC CreateNationalRunPanel( FRB run ) {
      return new MOC( this.view.TB, run.NB );
    }

    ERC GetNationalRunBinder() {
      return this.view.TB.CC;
    }

    void FocusRunView() {
      this.view.CC( this.view.VB );
    }

    void RestoreRunView() {
      this.view.DC();
    }

  }
}
