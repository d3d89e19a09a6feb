/*
 * Drives the matchmaking screen and the room search behind it. XSE builds its 3D text, card and
 * prompts in FK, slides them in from both sides in DK and back out in HK, and releases them in EK.
 * Most of its one-line methods clear the global controls and then show an NSE prompt. YSE bundles
 * the TBF and BZB objects that XSE takes as its hologram. The WOE subclasses are states that move
 * on by handing a new state to TB or AB.BC: HTE checks the network before going to GTE, GTE turns
 * a chosen room into ETE, ETE joins and passes the connection to ITE, and ITE waits for a room
 * property before going to XOE or DTE.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using Lanrimex.Core.Extensions;
using UnityEngine;

namespace A {
  /// <summary>
  /// UI scene which appears when searching for a match.
  /// </summary>
  public sealed class XSE : APE<QSE>, JY, IY, RSE, LW, DW, IDisposable {
    private readonly KZ leftText;
    private readonly GLD globalControls;
    private readonly BZE gameScene;
    private readonly YSE hologram;
    private NSE prompts;
    /// <summary>
    /// Group containing all UI elements on this scene.
    /// </summary>
    private QD group;
    private SM textAssets;
    private RBF matchMakingCard;
    private KZ rightText;
    /// <summary>
    /// The "VS" fading in.
    /// </summary>
    private YL versusText;
    private QG center;

    /// <summary>
    /// Registers this scene on the UI camera through YC; the assets the scene uses are created
    /// later, in FK.
    /// </summary>
    public XSE(YSE hologramCamera, QSE uiCamera, KZ letterTones, GLD global, BZE gamePlayScene) : base(uiCamera) {
      hologram = hologramCamera;
      leftText = letterTones;
      globalControls = global;
      gameScene = gamePlayScene;
      uiCamera.YC = this;
    }
    /// <summary>
    /// Animates a transform.
    /// </summary>
    /// <param name="animeTarget">Transform to animate.</param>
    /// <param name="position">Target position.</param>
    /// <param name="delay">Wait before animating.</param>
    private static void Animate(TD animeTarget, float position, float delay, Action completeAction = null) {
      // Starts two 0.4 s easeOutQuad tweens on the same target: ZJ.SB gets the delay, and JI.QB
      // gets the local position and the completion callback, so the delay is never passed to
      // JI.QB.
      TD userArgument = animeTarget;
      float? time = 0.4f;
      float? delay2 = delay;
      ZJ.SB(userArgument, null, iTween.EaseType.easeOutQuad, null, iTween.LoopType.none, time, null, null, null, delay2, null);
      TD transform = animeTarget;
      float? time2 = 0.4f;
      float? position2 = position;
      bool? isLocal = true;
      JI.QB(transform, null, iTween.EaseType.easeOutQuad, isLocal, null, time2, position2, null, null, iTween.LoopType.none, completeAction, null);
    }
    /// <summary>
    /// Passes the optional action to prompts.DB; LK, VJ and WJ wrap their callbacks in this same
    /// call.
    /// </summary>
    public void CJ(Action action = null) {
      prompts.DB(action);
    }
    public void HK(Action action) {
      ZI();
      matchMakingCard.get_LAB().EB();
      // Sends the left text back to -WNF.OB and the card to twice WNF.OB, the start positions FK
      // gives them; only the card's tween carries the caller's action.
      Animate(leftText, -WNF.OB, 0f);
      Animate(matchMakingCard, WNF.OB * 2, 0f, action);
      // The VS text gets its own 0.3 s easeInQuad tween to -WNF.NB with no callback, so the
      // caller's action follows the card alone.
      JI.QB(versusText, null, iTween.EaseType.easeInQuad, null, null, 0.3f, null, -WNF.NB, null, iTween.LoopType.none, null, null);
      ES.MB.FD().WB(0f);
    }
    public void IK() {
      // Clears the global controls with MB(null) before showing the prompt, the same first step
      // KK, RJ, MK, NK, YJ, OK and QK use.
      globalControls.MB(null);
      prompts.EB();
    }
    public void JK() {
      globalControls.OB();
    }
    public void KK(Action action) {
      globalControls.MB(null);
      prompts.FB(action);
    }
    public void RJ(string characterName, Action action) {
      globalControls.MB(null);
      prompts.GB(characterName, action);
    }
    public void LK(Action action) {
      ZI();
      // Calls ZI instead of clearing the global controls, and the retry action runs only inside
      // prompts.DB's callback.
      prompts.HB(() => prompts.DB(action));
    }
    public void VJ(string username, Action profileAction, Action battleAction) {
      ZI();
      // The profile choice calls AJ and then the caller's action directly, while the battle choice
      // goes through prompts.DB like LK.
      prompts.IB(username, () => {
        AJ();
        profileAction();
      }, () => prompts.DB(battleAction));
    }
    public void WJ(string characterName, Action action) {
      ZI();
      prompts.JB(characterName, () => prompts.DB(action));
    }
    public void MK(string title, Action cancel, Action ok) {
      globalControls.MB(null);
      prompts.KB(title, cancel, ok);
    }
    public void NK(string username, Action action) {
      globalControls.MB(null);
      prompts.LB(username, action);
    }
    public void YJ(string title, Action action) {
      globalControls.MB(null);
      prompts.MB(title, action);
    }
    public void OK(string username, Action action) {
      globalControls.MB(null);
      prompts.NB(username, action);
    }
    public void PK() {
      matchMakingCard.LV();
    }
    public void QK(string title, Action action) {
      globalControls.MB(null);
      prompts.OB(title, action);
    }
    /// <summary>
    /// Animates in the UI.
    /// </summary>
    protected override void DK(Action afterComplete) {
      // Each side moves from its FK start toward an offset of center.BB: the left text to 152
      // units before it and the card to 220 after it, each offset passed through VG.BB twice.
      globalControls.NB(QC.EE);
      matchMakingCard.get_LAB().DB();
      leftText.TN.GB();
      Animate(leftText, center.BB - (float)VG.BB(VG.BB(152f)), -5f);
      Animate(matchMakingCard, center.BB + (float)VG.BB(VG.BB(220f)), 5f);
      // The VS tween's callback, not the slides, runs QC.ZC, then AJ, then afterComplete.
      ZJ.EB(versusText, 1f, 0.3f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.1f, null, () => {
        QC.ZC();
        AJ();
        afterComplete();
      });
      ES.MB.KB().WB(0.1f);
      SLD.KB(gameScene.GB.LB, null);
    }
    /// <summary>
    /// Releases the UI elements.
    /// </summary>
    protected override void EK() {
      // Releases what FK and the constructor stored: the hologram, whose Dispose disposes its TBF,
      // then the group, the prompts and the text assets through PM.AB<SM>.
      globalControls.JB();
      UJ.AB(hologram);
      UJ.AB(group);
      UJ.AB(prompts);
      PM.AB<SM>(textAssets);
    }
    /// <summary>
    /// Creates all the 3D text and UI elements.
    /// </summary>
    protected override void FK() {
      // Has to run before DK, HK or any prompt method, because those use the text assets, center,
      // VS text, card and prompts set here.
      textAssets = new TM(XQ.BP.BB, XQ.WQ.FP.JD, null).RB();
      group = new KI("Lobby", null, null, null, null, TI + 1);
      // The center is half of WNF.OB and half of WNF.NB, less offsets of 45 and 50 run through
      // VG.BB and WG.BB twice; the card and the left text take their height from center.CB.
      center = new QG(WNF.OB / 2f - (float)VG.BB(VG.BB(45f)), WNF.NB / 2f - (float)WG.BB(WG.BB(50f)));
      versusText = FDF.JB(group, JR.FB, textAssets.VB, center, null, "vs", 11f, null, 0f);
      ((QD)(leftText)).VL = new Vector3(-WNF.OB, center.CB + (float)WG.BB(WG.BB(45f)), 5f);
      // Both side elements get the same 0.8 scale call; the left text is turned by -90, and the
      // card by 90 in CreateMatchMakingCard.
      Dalvitro.Unity.TTT.Runtime.KK.LB(leftText, 0.8f, 0.8f, 1f);
      Dalvitro.Unity.TTT.Runtime.KK.SB(leftText, -90f);
      leftText.TN.KB();
      // Created after the group and the center, because the card's parent and position depend on
      // them.
      matchMakingCard = CreateMatchMakingCard();
      prompts = new NSE(gameScene);
    }

    private void AnimateBack(Action action) {
      ZI();
      Animate(leftText, -WNF.OB, 0f);
      Animate(rightText, WNF.OB * 2, 0f, action);
      JI.QB(versusText, null, iTween.EaseType.easeInQuad, null, null, 0.3f, null, -WNF.NB, null, iTween.LoopType.none, () => ES.MB.FD().WB(0f), null);
    }
    private RBF CreateMatchMakingCard() {
      TBF freezeObserver = hologram.DB;
      // The card starts at twice WNF.OB, at the same height as the left text, and gets the
      // hologram's TBF as its freeze observer.
      RBF userInteraction = RBF.LR(QC.FE, freezeObserver, "MatchMakingCard", new QG(WNF.OB * 2, center.CB + (float)WG.BB(WG.BB(45f))), group, 0f);
      Dalvitro.Unity.TTT.Runtime.KK.LB(userInteraction, 0.8f, 0.8f, 1f);
      Dalvitro.Unity.TTT.Runtime.KK.SB(userInteraction, 90f);
      return userInteraction;
    }
    /// <summary>
    /// Build a new field for 3D text.
    /// </summary>
    private KZ CreateText(AZB kerning, QG tPosition, BZB message, float zAngle) {
      KZ zText = YBF.LR(message, Dalvitro.Unity.TTT.Runtime.JK.BB("{0} Card ", new object[] { message.LB }), tPosition, group, 6f, kerning);
      Dalvitro.Unity.TTT.Runtime.KK.LB(zText, 0.8f, 0.8f, 1f);
      Dalvitro.Unity.TTT.Runtime.KK.SB(zText, zAngle);
      return zText;
    }
    /// <summary>
    /// Animates out the UI.
    /// </summary>
    private void AnimateOut(Action action) {
      prompts.DB(prompts.Dispose);
      leftText.TN.GB();
      rightText.TN.HB();
      Animate(rightText, center.BB + (float)WG.BB(WG.BB(220f)), 5f);
      ES.MB.YC().WB(0f);
      matchMakingCard.MAB();
      ZJ.EB(matchMakingCard, 0.3f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, action);
    }
  }
  /// <summary>
  /// Holds a TBF built from the application and a BZB for the primary UW. The secondary BZB stays
  /// null until GB is called, and Dispose disposes only the TBF.
  /// </summary>
  public sealed class YSE : IDisposable {
    public YSE(UW primary, ZRE application) {
      DB = new TBF(application);
      EB = BZB.IB(primary);
    }

    public TBF DB { get; private set; }
    public BZB EB { get; private set; }
    public BZB FB { get; private set; }

    public void Dispose() {
      DB.Dispose();
    }

    public void GB(UW secondary) {
      FB = BZB.IB(secondary);
    }
  }
  public sealed class BTE : WOE {
    /// <inheritdoc />
    public BTE(ZSE userInterface) : base(userInterface) { }

    /// <inheritdoc />
    public override void MB(UJF decision) {}
    /// <inheritdoc />
    public override void NB(JHE[] visibleRooms) {}

    /// <inheritdoc />
    public override void OB() {
      // Calls AB.SB as soon as this state starts; MB and NB are empty, so decisions and room lists
      // are ignored here.
      AB.SB();
    }
  }
  public sealed class DTE : WOE {
    private readonly string roomName;
    /// <inheritdoc />
    public DTE(ZSE userInterface, string to) : base(userInterface) {
      roomName = to;
    }

    /// <inheritdoc />
    public override void OB() {
      // Shows the RJ prompt naming the room, and its callback moves to XRE.
      AB.RB.RJ(roomName, GoBack);
    }

    private void GoBack() {
      TB(new XRE(AB));
    }
  }
  public sealed class ETE : WOE {
    private readonly JHE room;
    private JBB roomConnection;
    private AH timeout;
    /// <inheritdoc />
    public ETE(ZSE ui, JHE roomInformation) : base(ui) {
      room = roomInformation;
    }

    /// <inheritdoc />
    public override void OB() {
      // Starts a 2-second AH timer before connecting; when it fires, OnTimeout closes the
      // connection and shows the OK prompt.
      timeout = new AH(2f, OnTimeout);
      timeout.MB();
      roomConnection = AB.TB(room.GB);
      // Sends an RJE built from AB.PB.OB, moves to ITE in DB's callback, and passes 3 to EB with
      // no callback.
      roomConnection.JC(new RJE(AB.PB.OB)).DB(OnJoined).EB(3f, null).LB();
      AB.RB.QK(room.JB, OnCancel);
    }

    /// <inheritdoc />
    public override void QB() {
      UJ.AB(timeout);
    }
    private void OnCancel() {
      // Cancelling closes the connection with GC before returning to XRE.
      roomConnection.GC(); GoBack();
    }
    private void GoBack() {
      TB(new XRE(AB));
    }
    private void OnJoined() {
      // Hands the open connection and the room's JB to ITE, which later closes it with GC on a
      // timeout, on KB or on a false JF.
      TB(new ITE(AB, roomConnection, room.JB));
    }
    private void OnTimeout() {
      roomConnection.GC();
      AB.RB.OK(room.JB, GoBack);
    }
  }
  public sealed class GTE : WOE {
    /// <inheritdoc />
    public GTE(ZSE userInterface) : base(userInterface) { }

    /// <inheritdoc />
    public override void JB() {
      TB(new BTE(AB));
    }
    /// <inheritdoc />
    public override void LB(string roomName) {
      // VB returns null for a name it cannot resolve; such a request is ignored and the state
      // stays the same.
      var roomToEnter = AB.VB(roomName);
      if(roomToEnter is null) return;

      TB(new ETE(AB, roomToEnter));
    }
    /// <inheritdoc />
    public override void OB() {
      AB.RB.JK();
      AB.AC();
    }

    /// <inheritdoc />
    public override void PB(string fromSceneName) {
      TB(new CTE(AB));
    }
    /// <inheritdoc />
    public override void RB(Lanrimex.Core.Networking.ConnectionMessage startMutator) {
      // Any failure while reading the message, including the checks in ReadCommand, is logged
      // through TL.IB and leaves the state unchanged.
      try {
        RJE oldOpponentUsername = ReadCommand(startMutator);
        TB(new FTE(AB, startMutator.RemoteEndPoint, oldOpponentUsername));
      }
      catch(Exception ex) {
        TL.IB(ex);
      }
    }

    private RJE ReadCommand(Lanrimex.Core.Networking.ConnectionMessage pvpInformation) {
      var cloudNine = new EME();
      // TrimLeft(17) is applied to the data before EME.AB decodes it into a command array.
      var pvpCommandBytes = pvpInformation.Data.TrimLeft(17);
      var oldOpponentUsernameCommandCloudNined = cloudNine.AB(pvpCommandBytes);
      // Exactly one command is accepted: zero or two commands throw here, and a command that is
      // not an RJE throws below, so RB gets either an RJE or an exception.
      if(oldOpponentUsernameCommandCloudNined.Length != (1))
        throw new InvalidOperationException(LJF.CB("Unexpected number of commands: {0}", new object[] { oldOpponentUsernameCommandCloudNined.Length }));
      var oldOpponentUsernameCommand = oldOpponentUsernameCommandCloudNined[(0)] as RJE;
      if (oldOpponentUsernameCommand is null)
        throw new InvalidOperationException(("Command was of the wrong type."));
      return oldOpponentUsernameCommand;
    }
  }
  public sealed class HTE : WOE {
    /// <inheritdoc />
    public HTE(ZSE user) : base(user) { }

    /// <inheritdoc />
    public override void MB(UJF decision) {}
    /// <inheritdoc />
    public override void NB(JHE[] visibleRooms) {}
    /// <inheritdoc />
    public override void PB(string fromSceneName) {
      TB(new CTE(AB));
    }

    /// <inheritdoc />
    public override void SB() {
      // Only a local-area connection passes; a carrier-data connection or no network shows the LK
      // prompt, and its retry calls AB.SB again.
      if(Application.internetReachability != NetworkReachability.ReachableViaLocalAreaNetwork) {
        AB.RB.LK(Retry);
        return;
      }
      TB(new GTE(AB));
    }
    private void Retry() {
      AB.SB();
    }
  }
  public sealed class ITE : WOE {
    private readonly JBB roomConnection;
    private readonly string roomName;
    private AH timeout;
    /// <inheritdoc />
    public ITE(ZSE ui, JBB room, string backTo) : base(ui) {
      roomConnection = room;
      roomName = backTo;
    }

    /// <inheritdoc />
    public override void KB() {
      // Follows the same steps as OnTimeout: release the timer, close the connection, then show
      // the OK prompt.
      UJ.AB(timeout);
      roomConnection.GC();
      Leave();
    }

    /// <inheritdoc />
    public override void OB() {
      // The 13-second AH timer and the 12-second wait passed to DB both lead to OnTimeout.
      timeout = new AH(13f, OnTimeout);
      timeout.MB();
      // Listens for OJE room property changes, and HB is called last on the chain.
      roomConnection.IC<OJE>(OnRoomPropertyChanged).DB(12f, OnTimeout).HB();
    }

    /// <inheritdoc />
    public override void QB() {
      UJ.AB(timeout);
    }

    private void GoBack() {
      TB(new XRE(AB));
    }
    private void OnRoomPropertyChanged(OJE roomPropertyChanged) {
      // A true JF moves to XOE with the connection still open and AB.YB; a false JF closes the
      // connection and moves to DTE, which shows the RJ prompt for the room.
      if(roomPropertyChanged.JF) {
        AB.BC(new XOE(AB, roomConnection, roomName, AB.YB));
        return;
      }
      roomConnection.GC();
      AB.BC(new DTE(AB, roomName));
    }
    private void OnTimeout() {
      // Releases the timer, closes the connection, and then shows the OK prompt, whose callback
      // goes back to XRE.
      UJ.AB(timeout);
      roomConnection.GC();
      Leave();
    }
    private void Leave() {
      AB.RB.OK(roomName, GoBack);
    }
  }
}
