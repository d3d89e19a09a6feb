/*
 * Defines runtime pieces for a level. BLC runs an on-screen sequence in which three panels are
 * raised one after another, and it can spawn a short-lived "- Ns" label. CLC replaces the weighted
 * option sets in BB.LC and BB.KC when KB receives particular counts. ELC counts items, the best
 * streak and tier thresholds. FLC builds the HUD, counter and VKC and routes VKC's callbacks to
 * audio, effects, counter and stats; GLC and HLC differ only in their collaborators and in how
 * they build the result. JLC creates fresh stats and a controller per run and saves or restores
 * them. KLC drives the results screen, its back handling and a replay listener.
 */
using System;
using static CCText;
using Dalvitro.Core;
using Dalvitro.Move;
using Dalvitro.Move.Widgets;
using UnityEngine;
using Lanrimex.Core.Utilities;
using EaseType = iTween.EaseType;
using LoopType = iTween.LoopType;

namespace Dalvitro.Unity.TTT.Runtime
{
  /// <summary>
  /// HUD subclass. ZD shows a floating bonus label, and CC stages panels EB, OB and HB from 0 to 1
  /// one after another.
  /// </summary>
  public sealed class BLC : QEC
  {
    public BLC(PKC context, Action onClose, Action onRestart)
      : base(context, onClose, onRestart)
    {
    }

    public void ZD(int seconds)
    {
      // Builds the label text from the pattern with seconds as its only argument.
      string text = JK.BB("- {0}s", new object[] { seconds });
      UYB style = XQ.AO.OB(0.4f, new Color?(Color.black));
      // The label is named "SquaresBonus", coloured from the hex string "16ae48", placed at
      // 548,250 and anchored at the lower centre. CheckWidth bounding applies to its width.
      VD label = VD.LR("SquaresBonus", text, (XD)style, new Color?(XJ.EB("16ae48")), (QD)null, new QG?(MG.CB(new MG(548f, 250f))), 1f, (WJ)null, TextAnchor.LowerCenter, TextAlignment.Center, 10f, 1f, default(float?), BoundingMode.CheckWidth);
      // All three ZJ calls are started together on the same label. This one targets 0 and carries
      // 0.9 in the argument slot that the fade helpers below name duration. Its completion
      // callback calls JM(0f), so the cleanup runs once this longest step ends, after the two 0.8
      // steps.
      ZJ.EB((QD)label, new float?(0f), default(float?), EaseType.linear, default(float?), true, LoopType.none, (string)null, new float?(0.90000004f), (Action)null, new Action(() => ((SD)label).JM(0f)));
      // The value in this slot is 150 passed through VG.BB twice.
      ZJ.FB((QD)label, default(float?), EaseType.linear, true, (Vector3[])null, default(Vector3?), new float?(0.8f), default(float?), new float?(VG.BB(VG.BB(150f))), default(float?), LoopType.none, (Action)null);
      // Targets the label's current YL scaled by 1.5.
      ZJ.UB((QD)label, default(float?), new Vector3?(((SD)label).YL * 1.5f), new float?(0.8f), EaseType.linear, (Action)null);
    }

    protected override void BC()
    {
      YED.BC(this.DB.QB);
      YED.LC(this.DB.QB);
      YED.QC();
    }

    protected override void CC()
    {
      // base.CC runs first, so the base setup is complete before JD, LD and KD build on it.
      base.CC();
      this.JD();
      this.LD();
      this.KD();
      // Sets all three panels to 0 up front, so each of the chained calls below moves its panel
      // from 0 to 1 rather than from whatever value it held.
      ZJ.VB(this.EB, 0f, false);
      ZJ.VB(this.OB, 0f, false);
      ZJ.VB(this.HB, 0f, false);
      // Each GB step receives an Action that the FadeIn method forwards as the completion callback
      // of ZJ.EB. The next step therefore waits until the previous panel's 0.3 step reports
      // completion. The order is EB, then OB, then HB, with the numeric CB and HB steps placed
      // before and between them. FB(null) starts the chain.
      Dalvitro.Unity.TTT.Runtime.MC.CB(0.6f).GB(new Action<Action>(this.FadeInFirst)).HB(0.2f).GB(new Action<Action>(this.FadeInSecond)).HB(0.2f).GB(new Action<Action>(this.FadeInThird)).FB((Action)null);
    }

    /// <summary>
    /// Same as FadeInFirst but acts on HB. HB is the last of the three in CC's chain.
    /// </summary>
    private void FadeInThird(Action onComplete)
    {
      QD panel = this.HB;
      float? duration = new float?(0.3f);
      ZJ.EB(panel, new float?(1f), default(float?), EaseType.linear, default(float?), true, LoopType.none, (string)null, duration, (Action)null, onComplete);
    }

    private void FadeInSecond(Action onComplete)
    {
      QD panel = this.OB;
      float? duration = new float?(0.3f);
      ZJ.EB(panel, new float?(1f), default(float?), EaseType.linear, default(float?), true, LoopType.none, (string)null, duration, (Action)null, onComplete);
    }

    private void FadeInFirst(Action onComplete)
    {
      QD panel = this.EB;
      float? duration = new float?(0.3f);
      ZJ.EB(panel, new float?(1f), default(float?), EaseType.linear, default(float?), true, LoopType.none, (string)null, duration, (Action)null, onComplete);
    }
  }

  /// <summary>
  /// Keeps two weighted option sets on BB. JB sets the starting sets, and KB swaps in new ones at
  /// fixed counts.
  /// </summary>
  public sealed class CLC : KHC
  {
    public CLC(float a)
      : base(a)
    {
    }

    protected override void JB()
    {
      // The starting sets hold a single entry each, with no alternatives.
      this.BB.LC = new SC<MUC>((MUC) new FVC(0f));
      this.BB.KC = new SC<VHB>((VHB) new LYC(0.5f, HYC.Centre));
    }

    protected override void KB(int count)
    {
      // Only exact matches switch the sets. A count of 12 does nothing, so the sets chosen at 10
      // stay in place. If KB were never called with 10, SwitchToB would never run.
      switch (count)
      {
        case 3:
          this.SwitchToA();
          break;
        case 10:
          this.SwitchToB();
          break;
        case 15:
          this.SwitchToC();
          break;
        case 20:
          this.SwitchToD();
          break;
        case 25:
          this.SwitchToE();
          break;
      }
    }

    private void SwitchToA()
    {
      TL.IB("Switching to A", new object[0]);
      // Each SC takes one first entry plus an array of further entries. Every entry is wrapped by
      // DZC.DB with an integer, here 20 for FVC and 10 for JVC.
      this.BB.LC = new SC<MUC>(
        DZC.DB((MUC) new FVC(0.3f, 0.6f), 20),
        new[] { DZC.DB((MUC) new JVC(0f, 0.2f), 10) });
      this.BB.KC = new SC<VHB>(
        DZC.DB((VHB) new LYC(0.5f, HYC.Any), 30),
        new[] { DZC.DB((VHB) new OWC(0.5f, new float?()), 50) });
    }

    private void SwitchToB()
    {
      TL.IB("Switching to B", new object[0]);
      this.BB.LC = new SC<MUC>(
        DZC.DB((MUC) new FVC(0.3f, 0.6f), 10),
        new[] { DZC.DB((MUC) new JVC(0f, 0.2f), 10) });
      this.BB.KC = new SC<VHB>(
        DZC.DB((VHB) new OWC(0.6f, new float?()), 50),
        new[]
        {
          DZC.DB((VHB) new FYC(0f, HYC.Any), 25),
          DZC.DB((VHB) new FYC(0.5f, HYC.Any), 25)
        });
    }

    private void SwitchToC()
    {
      TL.IB("Switching to C", new object[0]);
      this.BB.LC = new SC<MUC>(
        DZC.DB((MUC) new VUC(0f, 0.3f), 20),
        new[]
        {
          DZC.DB((MUC) new FVC(0.3f, 0.6f), 20),
          DZC.DB((MUC) new JVC(0f, 0.2f), 10)
        });
      this.BB.KC = new SC<VHB>(
        DZC.DB((VHB) new XDD(0.5f, HYC.Any), 20),
        new[]
        {
          DZC.DB((VHB) new FYC(0.2f, HYC.Any), 20),
          DZC.DB((VHB) new XXC(0.6f, HYC.Any, true, new float?()), 20)
        });
    }

    private void SwitchToD()
    {
      TL.IB("Switching to D", new object[0]);
      // Only KC is replaced here, so LC keeps the sets that SwitchToC installed.
      this.BB.KC = new SC<VHB>(
        DZC.DB((VHB) new XXC(0.8f, HYC.Any, true, new float?()), 20),
        new[] { DZC.DB((VHB) new JYC(0.7f, HYC.Any, true, new float?()), 10) });
    }

    private void SwitchToE()
    {
      TL.IB("Switching to E", new object[0]);
      // Same LC layout as SwitchToC, except that RVC takes the place of FVC.
      this.BB.LC = new SC<MUC>(
        DZC.DB((MUC) new VUC(0f, 0.3f), 20),
        new[]
        {
          DZC.DB((MUC) new RVC(0.3f, 0.6f), 20),
          DZC.DB((MUC) new JVC(0f, 0.2f), 10)
        });
      this.BB.KC = new SC<VHB>(
        DZC.DB((VHB) new CYC(0.6f, 0.5f, 0.8f, HYC.Any), 30),
        new[]
        {
          DZC.DB((VHB) new QWC(0.6f, new float?()), 20),
          DZC.DB((VHB) new XXC(1f, HYC.Any, true, new float?()), 20),
          DZC.DB((VHB) new JYC(0.7f, HYC.Any, true, new float?()), 20)
        });
    }
  }

  /// <summary>
  /// Level definition whose IC loader looks up data by key through XQ.WQ.OQ.LQ.JB.
  /// </summary>
  public sealed class DLC : MBC
  {
    private readonly string key;

    public int FD { get; private set; }

    public KHC GD { get; private set; }

    public float HD { get; private set; }

    public Action<ELC> VC { get; set; }

    public int ID { get; private set; }

    protected override void SC()
    {
      // Binding a method rather than calling it means the lookup runs each time IC is invoked,
      // using key at that moment.
      this.IC = new Func<NN>(this.LoadLevel);
    }

    private NN LoadLevel()
    {
      return XQ.WQ.OQ.LQ.JB(this.key);
    }
  }

  /// <summary>
  /// Tracks the item count DC, the current streak, the longest streak AC and the tier reached. It
  /// raises a separate event for each tier and one for passing the optional target.
  /// </summary>
  public sealed class ELC
  {
    private readonly int pointsPerItem;
    private readonly int bronzeCount;
    private readonly int goldCount;
    private readonly int? targetCount;
    private readonly int silverCount;
    private int streak;

    public ELC(int? targetCount, int pointsPerItem, int bronzeCount, int silverCount, int goldCount)
    {
      this.targetCount = targetCount;
      this.pointsPerItem = pointsPerItem;
      this.bronzeCount = bronzeCount;
      this.silverCount = silverCount;
      this.goldCount = goldCount;
      // Until a tier count is reached, YB stays int.MaxValue and ZB stays "Big Loser!". The tier
      // branches set YB to 3 for bronze, 2 for silver and 1 for gold.
      this.YB = int.MaxValue;
      this.ZB = "Big Loser!";
    }

    /// <summary>
    /// The empty delegates let GC invoke every event without a null check, even when nothing is
    /// subscribed.
    /// </summary>
    public event Action UB = delegate { };

    public event Action VB = delegate { };

    public event Action WB = delegate { };

    public event Action XB = delegate { };

    public int YB { get; private set; }

    public string ZB { get; private set; }

    public int AC { get; private set; }

    public BAD BC { get; private set; }

    public float CC { get; private set; }

    public int DC { get; private set; }

    public int EC
    {
      get
      {
        // Derived on each read, for example 7 items at 10 points each gives 70.
        return this.DC * this.pointsPerItem;
      }
    }

    public void FC()
    {
      // Clears only the current streak. AC keeps the longest streak so far.
      this.streak = 0;
    }

    public void GC()
    {
      int previous = this.DC;
      this.DC = previous + 1;
      // The streak is incremented before the comparison. From streak 4 with AC 4, the streak
      // becomes 5 and AC becomes 5.
      if (++this.streak > this.AC)
      {
        this.AC = this.streak;
      }
      // The checks use equality, and DC grows by one per call, so each tier branch runs once as DC
      // lands on its count. Because of else-if, when two thresholds are equal only the earlier
      // branch (bronze before silver before gold) runs.
      if (this.DC == this.bronzeCount)
      {
        this.YB = 3;
        this.ZB = "Bronze Medalist";
        this.CC = 0.25f;
        this.BC = BAD.DB;
        this.VB();
      }
      else if (this.DC == this.silverCount)
      {
        this.YB = 2;
        this.ZB = "Silver Medalist";
        this.CC = 0.5f;
        this.BC = BAD.CB;
        this.XB();
      }
      else if (this.DC == this.goldCount)
      {
        this.YB = 1;
        this.ZB = "Gold Medalist";
        this.CC = 1f;
        this.BC = BAD.BB;
        this.WB();
      }
      // Fires once, on the call that crosses the target. With a target of 10, previous 10 and DC
      // 11 raises UB; later calls have previous above 10 and do not. A null target never fires.
      if (this.targetCount.HasValue && previous <= this.targetCount.Value && this.DC > this.targetCount.Value)
      {
        this.UB();
      }
    }

    public void HC(PUD state)
    {
      // Restores six values. The current streak is not part of the state and keeps its in-memory
      // value.
      this.YB = state.AB;
      this.ZB = state.BB;
      this.AC = state.CB;
      this.BC = (BAD)state.DB;
      this.CC = state.EB;
      this.DC = state.FB;
    }

    /// <summary>
    /// Writes the same six values in the order HC reads them, so HC(IC()) round-trips them. BAD
    /// passes through an int.
    /// </summary>
    public PUD IC()
    {
      PUD state = new PUD();
      state.AB = this.YB;
      state.BB = this.ZB;
      state.CB = this.AC;
      state.DB = (int)this.BC;
      state.EB = this.CC;
      state.FB = this.DC;
      return state;
    }
  }

  /// <summary>
  /// Base game controller. The constructor wires the HUD, the counter, the VKC and three stats
  /// milestones. NC saves the best value and builds the results screen, and PC releases audio and
  /// detaches the milestone handlers.
  /// </summary>
  public abstract class FLC : DBC
  {
    protected readonly DJC HC;
    private readonly WKC effects;
    protected readonly ILC OB;
    private readonly PNB progressStore;
    protected readonly UKC VB;
    private readonly HJC audio;

    protected FLC(ILC definition, UKC stats, PNB progressStore, Action onQuit, Action onRestart, Action onComplete, WKC effects, DJC counterSource, HJC audio)
      : base(definition, onQuit, onRestart, onComplete)
    {
      this.OB = definition;
      this.VB = stats;
      this.progressStore = progressStore;
      this.effects = effects;
      this.audio = audio;
      // Tags the primary with 1 and the secondary from effects with 2. The secondary's YB factory
      // creates a new TJC on each call.
      VFD primary = VFD.CC();
      SFD secondary = effects.GB();
      primary.TB = new TCD(UCD.AB, 1);
      secondary.TB = new TCD(UCD.BB, 2);
      secondary.YB = () => new TJC();
      PKC context = PKC.PB(definition);
      // The HUD gets BD and SC as its close and restart callbacks. hud.ZD is handed to
      // counterSource.GB, so the counter can trigger the floating "- Ns" label.
      BLC hud = new BLC(context, new Action(this.BD), new Action(this.SC));
      this.LB = hud;
      this.HC = counterSource.GB(new Action<int>(this.LB.LC), new Action<int>(hud.ZD), new Action<int>(hud.BE));
      // The five callbacks are passed by position as fault, mistake, warning, success and streak
      // reset. Reordering them would route VKC's events to the wrong handlers.
      this.HB = new VKC(primary, secondary, definition.PC, definition.JD, definition.TC, context.QB.XC, new Action(this.OnFault), new Action(this.OnMistake), new Action(this.OnWarning), new Action(this.OnSuccess), new Action(this.OnStreakReset));
      // PC removes these same three handlers, so the stats object stops referring to this
      // controller after PC runs.
      stats.RB += new Action(this.OnFirstMilestone);
      stats.TB += new Action(this.OnSecondMilestone);
      stats.SB += new Action(this.OnThirdMilestone);
    }

    protected abstract MEC VC(int? best);

    protected override void NC()
    {
      // The stored best is read before any save, so VC compares against the previous best. When
      // the result reports PB, the current count VB.UB is stored.
      int? best = this.progressStore.IE();
      MEC result = this.VC(best);
      if (result.PB)
      {
        this.progressStore.KE(this.VB.UB);
      }
      // KLC's arguments are ordered (result, onContinue, onBack, onRestart), so CB continues, DD
      // goes back and CD restarts.
      this.JB = new KLC(result, this.CB, new Action(this.DD), new Action(this.CD));
    }

    protected override void PC()
    {
      UJ.AB((IDisposable)this.audio);
      this.VB.RB -= new Action(this.OnFirstMilestone);
      this.VB.TB -= new Action(this.OnSecondMilestone);
      this.VB.SB -= new Action(this.OnThirdMilestone);
    }

    protected override void UC()
    {
      LHB.IHB.YGB.AB(this.VB.VB);
      LHB.IHB.YGB.BB(this.VB.ZB);
    }

    private void OnFirstMilestone()
    {
      this.LB.UC();
      // Each milestone calls a different LB method, then ES.MB.AD().WB(0f).
      ES.MB.AD().WB(0f);
    }

    private void OnMistake()
    {
      this.LB.ID("my bad!");
      this.audio.FB();
    }

    /// <summary>
    /// On a fault, the audio and the "fault!" message come first. Then stats CC, counter HB and
    /// effects HB run, and the HUD FD receives the updated VB.UB.
    /// </summary>
    private void OnFault()
    {
      this.audio.GB();
      this.LB.ID("fault!");
      this.VB.CC();
      this.HC.HB();
      this.effects.HB();
      this.LB.FD(this.VB.UB);
    }

    private void OnThirdMilestone()
    {
      this.LB.VC();
      ES.MB.AD().WB(0f);
    }

    private void OnStreakReset()
    {
      this.VB.BC();
    }

    /// <summary>
    /// On success, the audio plays, stats DC records the success, then effects and counter react.
    /// </summary>
    private void OnSuccess()
    {
      this.audio.CB();
      this.VB.DC();
      this.effects.IB();
      this.HC.IB();
    }

    private void OnSecondMilestone()
    {
      this.LB.WC();
      ES.MB.AD().WB(0f);
    }

    private void OnWarning()
    {
      this.audio.DB();
      this.HC.JB();
    }
  }

  /// <summary>
  /// Controller variant using XKC, GJC and JJC. Its result carries count, best, total, thresholds,
  /// medal and the replay flag.
  /// </summary>
  public sealed class GLC : FLC
  {
    private readonly bool isReplay;

    public GLC(ILC a, UKC b, PNB d, Action e, Action f, Action g, bool h)
      : base(a, b, d, e, f, g, new XKC(), new GJC(), new JJC())
    {
      this.isReplay = h;
    }

    protected override MEC VC(int? best)
    {
      int count = this.VB.UB;
      int total = this.VB.XB;
      BAD medal = this.VB.ZB;
      // Thresholds are ordered FC, JC, HC. This is the same order in which JLC passes them to UKC
      // after FD.
      int[] thresholds = new int[3];
      thresholds[0] = this.OB.FC;
      thresholds[1] = this.OB.JC;
      thresholds[2] = this.OB.HC;
      return new ZKC(count, best, total, thresholds, medal, this.isReplay);
    }
  }

  public sealed class HLC : FLC
  {
    private readonly bool isReplay;

    public HLC(ILC a, UKC b, PNB d, Action e, Action f, Action g, bool h)
      : base(a, b, d, e, f, g, new YKC(), new FJC(), new IJC())
    {
      this.isReplay = h;
    }

    /// <summary>
    /// Differs from GLC by adding GK.AB(HC.FB) to the result and by using the YKC, FJC and IJC
    /// collaborators.
    /// </summary>
    protected override MEC VC(int? best)
    {
      int count = this.VB.UB;
      int total = this.VB.XB;
      int counter = GK.AB(this.HC.FB);
      BAD medal = this.VB.ZB;
      int[] thresholds = new int[3];
      thresholds[0] = this.OB.FC;
      thresholds[1] = this.OB.JC;
      thresholds[2] = this.OB.HC;
      return new ZKC(count, best, total, counter, thresholds, medal, this.isReplay);
    }
  }

  /// <summary>
  /// Definition like DLC, but its loader calls LQ.LB with key.
  /// </summary>
  public sealed class ILC : MBC
  {
    private readonly string key;

    public bool JD { get; private set; }

    public int FD { get; private set; }

    public Action<UKC> VC { get; private set; }

    protected override void SC()
    {
      this.IC = new Func<NN>(this.LoadLevel);
    }

    private NN LoadLevel()
    {
      return XQ.WQ.OQ.LQ.LB(this.key);
    }
  }

  /// <summary>
  /// Session wrapper. It creates a fresh UKC and controller on UC and TC, snapshots them in KC and
  /// restores the stats in VC.
  /// </summary>
  public sealed class JLC : IBC
  {
    private readonly ILC definition;
    private readonly AJC factory;
    private UKC stats;

    public JLC(SVB session, ILC definition, AJC factory, bool flag)
      : base(session, flag)
    {
      this.definition = definition;
      this.factory = factory;
    }

    public override void UC(SUD state)
    {
      // Stats and QB are built before base.UC(state), so both exist when the base logic runs.
      this.stats = new UKC(this.definition.FD, this.definition.FC, this.definition.JC, this.definition.HC);
      this.QB = this.factory.BB(this.definition, this.stats, this.PB, new Action(this.JD), new Action(this.ID), new Action(this.WC));
      base.UC(state);
    }

    public override CVD KC()
    {
      YUD state = new YUD();
      // The stats snapshot goes into MB first. Then KC(state) and QB.AD add their own parts before
      // the state is wrapped as CVD.Timed.
      state.MB = this.stats.FC();
      this.KC(state);
      this.QB.AD(state);
      CVD result = new CVD();
      result.Timed = state;
      return result;
    }

    protected override void TC()
    {
      this.stats = new UKC(this.definition.FD, this.definition.FC, this.definition.JC, this.definition.HC);
      this.QB = this.factory.BB(this.definition, this.stats, this.PB, new Action(this.JD), new Action(this.ID), new Action(this.WC));
      // Same construction as UC, then QB.XC runs, and QB.WC runs after XC signals completion.
      Dalvitro.Unity.TTT.Runtime.MC.EB(new Action<Action>(this.QB.XC)).GB(new Action<Action>(this.QB.WC)).FB((Action)null);
    }

    protected override void QC()
    {
      base.QC();
      this.MD(this.stats.VB);
      // VB is first passed to MD. Only a VB of exactly 1 takes the SC and KAC.IAC.ED path; any
      // other value calls FD. ShowResults runs in both cases.
      if (this.stats.VB == 1)
      {
        this.SC();
        KAC.IAC.ED();
      }
      else
      {
        this.FD();
      }
      this.ShowResults();
    }

    protected override void WC()
    {
      this.definition.VC(this.stats);
      // The definition's VC callback sees the final stats first. A VB of 2 or less calls FB, and
      // anything larger calls DB.
      if (this.stats.VB <= 2)
      {
        PIB.GB.FB.FB();
      }
      else
      {
        PIB.GB.FB.DB();
      }
      base.WC();
    }

    protected override void VC(SUD state)
    {
      // A state that is not a YUD throws InvalidCastException here.
      YUD saved = (YUD)state;
      this.stats.EC(saved.MB);
    }

    private void ShowResults()
    {
      // The bonus from ED is computed from AC and YB before the panel is built and passed to
      // panel.UC.
      int bonus = this.ED(this.stats.AC, this.stats.YB);
      AOC panel = AOC.VB(this.DB, this.stats.WB, this.stats.ZB, false, CVB.HB(this.stats.ZB));
      panel.TC(this.stats.XB, this.definition.FD);
      panel.UC(bonus);
      this.LD(panel);
    }
  }

  /// <summary>
  /// Results screen wrapper. LE shows it and arms back handling and replay listening, ME hides it,
  /// and Dispose releases the replay data, back handler and screen.
  /// </summary>
  public sealed class KLC : IDisposable, ECB
  {
    private readonly KV backHandler;
    private readonly VC replayData;
    private readonly WV replayListener;
    private readonly Action onContinue;
    private readonly Action onRestart;
    private readonly Action onBack;
    private readonly MLC screen;
    private readonly MEC result;

    public KLC(MEC result, Action onContinue, Action onBack, Action onRestart)
    {
      this.replayData = new VC();
      this.result = result;
      this.onContinue = onContinue;
      this.onBack = onBack;
      this.onRestart = onRestart;
      this.screen = new MLC(result, new Action(this.HandleContinue), new Action(this.HandleBack), new Action(this.HandleRestart));
      this.backHandler = OD.DB<KV>();
      this.replayListener = OD.DB<OZ>().TempWidgets.CreateReplayListener(this.replayData);
    }

    public void LE(Action onShown)
    {
      BD.YC.HB();
      LHB.EB((ECB)this);
      this.backHandler.DB(new Action(this.HandleBack));
      // BD.YC.HB runs before showing and BD.YC.IB after. Replay listening starts only once
      // screen.XB reports completion, and onShown runs last.
      Dalvitro.Unity.TTT.Runtime.MC.EB(new Action<Action>(this.screen.XB)).GB(new Action(this.StartListening)).GB(new Action(BD.YC.IB)).GB(onShown).FB((Action)null);
    }

    public void Dispose()
    {
      UJ.AB((IDisposable)this.replayData);
      this.backHandler.BB(new Action(this.HandleBack));
      UJ.AB((IDisposable)this.screen);
    }

    public void ME(Action onHidden)
    {
      // screen.ZB takes no completion callback. The chain moves to the 0.1 step and then to
      // onHidden without waiting for it.
      Dalvitro.Unity.TTT.Runtime.MC.EB(new Action(this.screen.ZB)).HB(0.1f).GB(onHidden).FB((Action)null);
    }

    public KVD JE()
    {
      return this.result.XB();
    }

    /// <summary>
    /// Stops the replay listener and calls CB on the back handler with HandleBack before screen.YB
    /// runs. onContinue runs only after YB completes.
    /// </summary>
    private void HandleContinue()
    {
      BD.YC.HB();
      this.replayListener.RJ();
      this.backHandler.CB(new Action(this.HandleBack));
      Dalvitro.Unity.TTT.Runtime.MC.EB(new Action<Action>(this.screen.YB)).GB(this.onContinue).FB((Action)null);
    }

    private void StartListening()
    {
      this.replayListener.QJ();
    }

    /// <summary>
    /// Like HandleBack, calls BD.YC.HB before handing control to the owner's callback.
    /// </summary>
    private void HandleRestart()
    {
      BD.YC.HB();
      this.onRestart();
    }

    private void HandleBack()
    {
      BD.YC.HB();
      this.onBack();
    }
  }
}
