/*
 * Two controllers run a match against the AI: DCD for a quick game and ICD for a stake match. Each
 * builds an AAC context, controls and an MLB machine that receives callbacks for quit, restart,
 * replay, win, loss and a last slot (rematch or feedback), and the machine drives play by calling
 * those handlers. Restart and replay first open a confirmation box, and only on confirmation
 * schedule the machine's WG or VG through NJ.AB(0.6f) with the shared state. KC packs machine.JE()
 * into a CVD, and the dto constructors feed saved data back through LG.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
/// <summary>
/// quick game scene controller: local play against the AI.
/// </summary>
public sealed class DCD : FBC, IDisposable {
					/// <summary>
					/// The same HMB goes to every MLB built here and back into WG and VG on restart
					/// or replay.
					/// </summary>
					readonly HMB state = new HMB();
					readonly AAC context;
					UHB modeTweaks;
					UHB gameTweaks;
					UHB levelTweaks;
					bool disposed;
					MLB machine;
					DND restartBox;
					DND quitBox;
					KDB controls;
					UHB globalTweaks;
  /// <summary>
	/// restores a quick game from its saved state
	/// </summary>
  public DCD(YVD dto) : this() {
		LoadTweaks();
		LHB.IHB.YGB.EB();
		// The final true flag differs from ICD, which builds its context with false.
		context = new AAC(JPB.WB, UMB.CB(), dto.AB.AB, true);
		PIB.GB.FB.HB();
		controls = new KDB(context.UB);
		machine = new MLB(context, state, HandleQuit, HandleRestart, HandleReplay, HandleWon, HandleLost, OnRematch);
		// LG restores the machine from dto.AB, the same object whose AB seeded the context above.
		machine.LG(dto.AB);
	}
  
	/// <summary>
	/// starts with an existing context
	/// </summary>
	public DCD(AAC ctxt) : this() {
		// Only context is set here; machine and controls stay null until LC builds them, so LC
		// must run before KC or any handler that uses machine.
		context = ctxt;
	}

	DCD() {}
  
  public void Dispose() {
    // The disposed flag makes a second Dispose a no-op, and KC returns null once it is set.
    if(disposed) return;
    disposed = true;
		UJ.AB(modeTweaks);
		UJ.AB(gameTweaks);
		UJ.AB(levelTweaks);
		UJ.AB(globalTweaks);
    UJ.AB(machine);
    UJ.AB(quitBox);
    UJ.AB(restartBox);
    UJ.AB(controls);
  }

	/// <summary>
	/// The CVD's QuickGame holds machine.JE(), which the YVD constructor later hands back to LG.
	/// </summary>
	public CVD KC() {
		if(disposed) return null;
		var ret = new CVD();
		ret.QuickGame = new YVD();
    ret.QuickGame.AB = machine.JE();
		return ret;
	}

	/// <summary>
	/// Controls are disposed and rebuilt, and a fresh MLB is created before LE starts play, with
	/// JPB.WB.WB reset to 0 first.
	/// </summary>
	public void LC() {
		LoadTweaks();
		LHB.IHB.YGB.HB();
		PIB.GB.FB.HB();
		JPB.WB.WB = 0;
		UJ.AB(controls);
		controls = new KDB(context.UB);
		machine = new MLB(context, state, HandleQuit, HandleRestart, HandleReplay, HandleWon, HandleLost, OnRematch);
		machine.LE();
	}
	
  void OnRematch() {
    BD.YC.HB();
    DDD.MP = new AJB();
		UKD.AB(ZMC.BB, null, 1.1f);
  }

	/// <summary>
	/// A loss passes 0 to LHB.IHB.YGB.AB and a win passes 1.
	/// </summary>
	void HandleLost(TJD result) {
		PIB.GB.FB.DB();
		LHB.IHB.YGB.AB(0);
	}

	void HandleWon(TJD result) {
		PIB.GB.FB.FB();
		LHB.IHB.YGB.AB(1);
	}
	
	void ReplayConfirmed(IZ parent) {
		BD.YC.HB();
		LHB.IHB.YGB.FB();
		JPB.WB.WB = 0;
		NJ.AB(0.6f).BB(() => machine.VG(parent, state));
	}

	/// <summary>
	/// Confirming runs Play, which leaves the game through DDD.MP and UKD.AB; declining runs
	/// HandleNoPlay, which does nothing.
	/// </summary>
	void HandleQuit() {
		BD.YC.HB();
		LHB.IHB.YGB.DB();
		PIB.GB.FB.HB();
		var message = "Are you sure you want to quit?";
		quitBox = DND.TX("QuitMessageBox", "Are you a Quitter?", message, 9,
		                         Play, HandleNoPlay, null, true, false, 14, GND.CB);
	}

	/// <summary>
	/// Restart and replay share ConfirmRestart and differ only in the confirmed action, which ends
	/// in WG or VG.
	/// </summary>
	void HandleRestart(IZ parent) {
		BD.YC.HB();
		LHB.IHB.YGB.GB();
		PIB.GB.FB.HB();
		ConfirmRestart(() => RestartConfirmed(parent));
	}

	void HandleReplay(IZ parent) {
		BD.YC.HB();
		LHB.IHB.YGB.GB();
		PIB.GB.FB.HB();
		ConfirmRestart(() => ReplayConfirmed(parent));
	}

	/// <summary>
	/// Unlike ReplayConfirmed, this also calls ES.MB.JE().WB(0f) before scheduling WG.
	/// </summary>
	void RestartConfirmed(IZ parent) {
		BD.YC.HB();
		LHB.IHB.YGB.FB();
		JPB.WB.WB = 0;
		ES.MB.JE().WB(0f);
		NJ.AB(0.6f).BB(() => machine.WG(parent, state));
	}

	void Play() {
		LHB.IHB.YGB.CB();
		BD.YC.HB();
		ES.MB.JE().WB(0f);
		DDD.MP = new AJB();
		UKD.AB(ZMC.BB, null, 1.1f);
	}

	/// <summary>
	/// restartBox keeps the latest box so HandleNoRestart can dispose it when the player declines.
	/// </summary>
	void ConfirmRestart(Action what) {
		var message = "Are you sure you want to restart?";
		restartBox = DND.TX("RestartMessageBox", "Restart?", message, 9, what, HandleNoRestart, null, true, true, 14, GND.CB);
	}
	
	/// <summary>
	/// Mode and game tweaks are keyed by "Quick Game", level tweaks by JPB.WB.MC and global tweaks
	/// by GIB.BB.
	/// </summary>
	void LoadTweaks() {
    modeTweaks = LHB.KHB.FB("Quick Game");
    gameTweaks = LHB.KHB.GB("Quick Game");
    levelTweaks = LHB.KHB.KB(JPB.WB.MC);
    globalTweaks = LHB.KHB.LB(GIB.BB);
	}

	static void HandleNoPlay() {}

	void HandleNoRestart() {
		UJ.AB(restartBox);
	}
}



/// <summary>
/// single score game controller against the AI, with an entry stake.
/// </summary>
public sealed class ICD : HBC  {
  /// <summary>
  /// The stake is checked by OC, charged through JPB.QB.EC in MC, credited through JPB.QB.CC on a
  /// win and shown through tl.RC on a loss.
  /// </summary>
  readonly int stake;
  CEB state;
  readonly AAC context;
  KDB controls;
  MLB machine;
  Action feedback;
  
  /// <summary>
  /// The stake is taken from the saved dto. When dto.OB is set, the match resumes through UG and
  /// KD; otherwise controls and LG are taken from the saved dto.
  /// </summary>
  public ICD(IVD dto) : base(dto, true) {
    context = new AAC(JPB.QB, UMB.BB(), dto.EB.AB, false);
    // UpdateFsm passes context into the new MLB, so context must be assigned before this call.
    UpdateFsm();
    stake = dto.NB;
    if (dto.OB) {
      machine.UG(dto.EB);
      KD(dto.BB);
    } else {
      controls = new AEB(context.UB);
      machine.LG(dto.EB);
    }
  }

  public ICD(SVB obj, AAC ctxt, int reputation) : base(obj, true, null) {
    stake = reputation;
    // This constructor leaves machine and controls unset; TC builds them before play starts.
    context = ctxt;
  }

	override public bool OC {
		// True when AC is at least the stake: with stake 50, AC 50 passes and AC 49 fails.
		get {return JPB.QB.AC >= stake; }
	}

	public override void MC() {
		base.MC();
		JPB.QB.EC(stake);
	}

	override public LPB NC(Action what) {
		return new ZAC();
	}
  
	override public CVD KC() {
		var ret = new IVD {NB = stake,
			EB = machine.JE()};
    KC(ret);
		return new CVD {Throwdown = ret};
	}

	override public void PC() {
		DND.HU("NotAllowed", "Deadbeat!",
			"You don't have enough reputation to make\nthe entry stake.\n\nWin some more events and come back later.", 12, null, null, true, 18);
	}
	
	protected override void RC() {
		UJ.AB(controls);
		UJ.AB(IB);
		UJ.AB(machine);
	}
  
  protected void HandleReplay(IZ parent) {
    ConfirmRestart(() => ReplayConfirmed(parent));
	}

	/// <summary>
	/// Each start gets a fresh AEB controls object and, through UpdateFsm, a new CEB state and
	/// machine before LE runs.
	/// </summary>
	protected override void TC() {
    context.FC = VFD.CC();
    context.LC = true;
    context.YB = "finish him!";
    UJ.AB(controls);
    controls = new AEB(context.UB);
    UpdateFsm();
    machine.LE();
	}
	
	/// <summary>
	/// ID takes the quit slot, and ShowFeedback takes the last slot, which DCD fills with
	/// OnRematch.
	/// </summary>
	private void UpdateFsm() {
		state = new CEB();
		machine = new MLB(context, state, ID, HandleRestart, HandleReplay, HandleWon, HandleLost, ShowFeedback);
	}

	/// <summary>
	/// feedback stays null until HandleLost or HandleWon assigns the matching screen.
	/// </summary>
	void ShowFeedback() {
		BD.YC.HB();
		HG.BB(feedback);
	}
	
	void HandleLost(TJD obj) {
		LHB.IHB.YGB.BB(BAD.AB);
		LHB.IHB.YGB.AB(0);
		BD.YC.HB();
		GD();
    QC();
    FD();
    feedback = OnScreenLoser;
	}
	
	/// <summary>
	/// A win also calls MD(1), HD and SC, which the loss path does not; the loss path calls FD
	/// instead.
	/// </summary>
	void HandleWon(TJD obj) {
		LHB.IHB.YGB.BB(BAD.BB);
    LHB.IHB.YGB.AB(1);
		BD.YC.HB();
		MD(1);
		GD();
		HD(obj, context);
		QC();
		SC();
    feedback = OnScreenWinner;
	}
  
	void ReplayConfirmed(IZ parent) {
		LHB.IHB.YGB.FB();
		BD.YC.HB();
		NJ.AB(0.6f).BB(()=> machine.VG(parent, state));
	}

	void HandleRestart(IZ parent) {
    ConfirmRestart(() => RestartConfirmed(parent));
  }

	void RestartConfirmed(IZ parent) {
		LHB.IHB.YGB.FB();
		BD.YC.HB();
		ES.MB.JE().WB(0f);
		NJ.AB(0.6f).BB(()=> machine.WG(parent, state));
	}

  /// <summary>
  /// Unlike DCD, this calls YGB.GB itself and stores the box in JB, which HandleNoRestart disposes.
  /// </summary>
  void ConfirmRestart(Action what) {
		LHB.IHB.YGB.GB();
		var message = "You'll restart this match but you\nwon't pay your entry stake again.\n\nAre you sure you want to restart?";
		JB = DND.TX("RestartMessageBox", "Restart?", message, 12, what, HandleNoRestart, null, true, true, 14, GND.CB);
	}

	void OnScreenLoser() {
		var message = "Big Loser";
		var tl = AOC.VB(DB, message, BAD.AB, false, CVB.IB(false));
		tl.RC(stake);
		LD(tl);
	}

	/// <summary>
	/// The stake goes to JPB.QB.CC, while the reward from ED(1f, 0) is passed to tl.UC for display.
	/// </summary>
	void OnScreenWinner() {
		KAC.IAC.FD();
		var reward = ED(1f, 0);
		JPB.QB.CC(stake);
		var mt = "Big Winner!";
		var tl = AOC.VB(DB, mt, BAD.BB, false, CVB.IB(true));
		tl.UC(reward);
		LD(tl);
	}

	void HandleNoRestart() {
		UJ.AB(JB);
	}
}
}
