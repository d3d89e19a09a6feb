/*
 * Shared board and claim flow for a timed two-player target match. YCE wires the pieces together:
 * UCE decides who holds a target when a local touch and a remote claim name the same target, VCE
 * resolves a standing remote claim once its time is reached, and WCE counts down the match and
 * reports each tick. NCE is a marker that is placed on the board, hides itself after a delay or
 * plays a hit effect, and then returns to its rest position. PCE is a forfeit button that only
 * reacts while armed, SCE maps points to cells of a fixed size, and QCE switches between state
 * objects.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
  /// <summary>
  /// Marker that sits off-board at its rest position until WM places it, then either times out via
  /// GJ or ends through PlayHit; in both cases placed goes back to false.
  /// </summary>
  public sealed class NCE : PN, LCE, System.IDisposable
  {
    private readonly RCE locator;
    private readonly UnityEngine.Vector3 restPosition;
    private readonly QD view;
    private readonly SM sprite;
    private readonly System.Action onReset;
    private readonly KIB label;
    /// <summary>
    /// Time after which GJ hides the marker; WM sets it 5000 ms past the current CMF.AB.
    /// </summary>
    private System.DateTime hideTime;
    /// <summary>
    /// True from WM until a hit, a reset or the end of the hide fade. While it is true, further WM
    /// calls are ignored.
    /// </summary>
    private bool placed;
    private readonly ASB sound;
    private ZCB cell;

    /// <summary>
    /// Attaches a new sprite to the target view, parks the view at (0, 100, 0), calls LM(0) on it
    /// and computes the starting cell. That same position is kept as restPosition for later resets.
    /// </summary>
    public NCE(TC owner, RCE cellLocator, QD target, System.Action onReturned)
      : base(owner)
    {
      this.locator = cellLocator;
      this.view = target;
      this.onReset = onReturned;
      this.sprite = new TM(XQ.BP.BB, XQ.WQ.CP.FB, (string) null).IC((TC) this);
      this.sprite.AC = ABC.BB + 10;
      RK.DB(target, this.sprite);
      target.PL = BNC.IB;
      UnityEngine.Vector3 vector3;
      // The chained assignment stores the same vector in the view and in restPosition, so SM and
      // ResetPosition return the view exactly here.
      target.VL = vector3 = new UnityEngine.Vector3(0.0f, 100f, 0.0f);
      this.restPosition = vector3;
      target.LM(0.0f);
      this.label = UJ.BB(new KIB(this.sprite.VB, ""), (PN) this);
      this.sound = UJ.BB(new ASB(target, 3, 0.35f, 1f, 0.6f, 1f), owner);
      this.UpdateCell();
    }

    public ZCB MM
    {
      get
      {
        return this.cell;
      }
      private set
      {
        this.cell = value;
      }
    }

    public bool NM
    {
      get
      {
        return this.view.OL;
      }
    }

    public UnityEngine.Vector3 OM
    {
      get
      {
        return this.view.VL;
      }
    }

    /// <summary>
    /// Stops updates first, so the pending hide in GJ cannot run during the tween. The tween only
    /// starts when view.CM is true, and OnDriftComplete then calls QM and adds 3 to FM.
    /// </summary>
    public void PM()
    {
      base.ZN();
      if (!this.view.CM)
        return;
      ZJ.FB(this.view, new float?(), iTween.EaseType.easeInQuad, true, (UnityEngine.Vector3[]) null, new UnityEngine.Vector3?(), new float?(0.3f), new float?(), new float?(-3f), new float?(), iTween.LoopType.none, new System.Action(this.OnDriftComplete));
    }

    public void QM()
    {
      this.view.KM(0.0f);
    }

    public void RM()
    {
      this.view.LM(0.0f);
    }

    /// <summary>
    /// Puts the marker back at rest without a fade. Unlike ResetPosition, it does not refresh the
    /// cell or call onReset.
    /// </summary>
    public void SM()
    {
      this.view.KM(0.0f);
      this.placed = false;
      this.view.VL = this.restPosition;
      base.ZN();
    }

    public ZCB TM(float x, float y)
    {
      return this.locator.CB(x, y);
    }

    public ZCB TM(QG position)
    {
      return this.locator.CB(position.BB, position.CB);
    }

    /// <summary>
    /// The byte argument is not used, so this behaves the same as VM.
    /// </summary>
    public void UM(byte value, System.Action onDone)
    {
      this.PlayHit(onDone);
    }

    public void VM(System.Action onDone)
    {
      this.PlayHit(onDone);
    }

    /// <summary>
    /// Ignored while already placed, or when GK.MB finds the position within 5 of both of the
    /// view's current coordinates.
    /// </summary>
    public void WM(QG position)
    {
      if (this.placed || (GK.MB(this.view.EM, position.BB, 5) && GK.MB(this.view.FM, position.CB, 5)))
        return;
      // Pops the view into place at full alpha before refreshing the cell. Scale is set to 1 and
      // then to zero so that the 0.2 s tween grows it back to 1, and PlaySound runs when that
      // tween ends.
      ES.MB.BC().WB(0.0f);
      this.placed = true;
      ZJ.XB(this.view, true);
      this.view.VL = new UnityEngine.Vector3(position.BB, position.CB, this.view.VL.z);
      this.view.YL = new UnityEngine.Vector3(1f, 1f, 1f);
      this.sprite.VB.color = XJ.AB(this.sprite.VB.color, 1f);
      this.UpdateCell();
      // Enables GJ polling, which keeps checking hideTime until it runs out.
      base.WN();
      this.hideTime = CMF.AB.AddMilliseconds(5000.0);
      this.view.YL = UnityEngine.Vector3.zero;
      QD target = this.view;
      float? duration = new float?(0.2f);
      UnityEngine.Vector3? scale = new UnityEngine.Vector3?(new UnityEngine.Vector3(1f, 1f, 1f));
      ZJ.UB(target, new float?(), scale, duration, iTween.EaseType.linear, new System.Action(this.PlaySound));
    }

    /// <summary>
    /// Polled while updates are enabled and does nothing until hideTime passes. It then stops
    /// polling and shrinks and fades the view over 0.2 s, and the fade's completion calls
    /// ResetPosition.
    /// </summary>
    protected override void GJ()
    {
      if (CMF.AB < this.hideTime)
        return;
      base.ZN();
      QD target = this.view;
      float? duration = new float?(0.2f);
      UnityEngine.Vector3? scale = new UnityEngine.Vector3?(UnityEngine.Vector3.zero);
      ZJ.UB(target, new float?(), scale, duration, iTween.EaseType.linear, (System.Action) null);
      QD fadeTarget = this.view;
      float? fadeDuration = new float?(0.2f);
      ZJ.EB(fadeTarget, new float?(0.0f), new float?(), iTween.EaseType.linear, new float?(), true, iTween.LoopType.none, (string) null, fadeDuration, (System.Action) null, new System.Action(this.ResetPosition));
    }

    private void ShowLabel(float amount, float delay, float? duration = null)
    {
      this.label.JB(amount, delay, duration, (System.Action) null);
    }

    /// <summary>
    /// Stops updates, so the hide in GJ cannot interrupt the effect, then scales the view to 1.4
    /// over 0.7 s. Only when that tween finishes does it clear placed and call onDone, so callers
    /// get control back after the animation.
    /// </summary>
    private void PlayHit(System.Action onDone)
    {
      base.ZN();
      ZJ.XB(this.view, true);
      this.ShowLabel(0.4f, 0.0f, new float?());
      QD target = this.view;
      float? duration = new float?(0.7f);
      UnityEngine.Vector3? scale = new UnityEngine.Vector3?(new UnityEngine.Vector3(1.4f, 1.4f, 1.4f));
      ZJ.UB(target, new float?(), scale, duration, iTween.EaseType.linear, (System.Action) (() =>
      {
        this.view.KM(0.0f);
        this.placed = false;
        onDone();
      }));
    }

    private void UpdateCell()
    {
      this.MM = this.locator.CB(this.view.VL.x, this.view.VL.y);
    }

    /// <summary>
    /// Runs after the tween started in PM and adds back 3 to FM, matching the -3 value passed to
    /// that tween.
    /// </summary>
    private void OnDriftComplete()
    {
      this.QM();
      this.view.FM += 3f;
    }

    private void PlaySound()
    {
      AK.AB(this.sound.KB());
    }

    /// <summary>
    /// Final step of the hide sequence: returns to rest, clears placed, recomputes the cell for the
    /// rest position and notifies the owner through onReset.
    /// </summary>
    private void ResetPosition()
    {
      this.view.VL = this.restPosition;
      this.view.KM(0.0f);
      this.placed = false;
      this.UpdateCell();
      this.onReset();
    }
  }

  /// <summary>
  /// Forfeit button whose click and external trigger both go to OnTriggered. Only the armed flag
  /// decides whether onForfeit fires.
  /// </summary>
  public sealed class PCE : OCE, System.IDisposable
  {
    private readonly KV trigger;
    private readonly YL button;
    private readonly System.Action onForfeit;
    /// <summary>
    /// Set by EB or GB and cleared by FB. Each of those methods does nothing when the flag already
    /// has the value it would set, so repeated calls do not subscribe twice.
    /// </summary>
    private bool armed;

    private PCE(QD parent, UnityEngine.Material material, KV input, System.Action forfeit)
    {
      this.trigger = input;
      this.onForfeit = forfeit;
      this.button = YL.LR(material, OR.JB, (WJ) null, "ForfeitButton", new QG?(UG.CB(new UG(10f, 10f))), new bool?(), 2f, parent, 1f, default (YM), 1f);
      // Button clicks are wired at construction, but OnTriggered ignores them until the button is
      // armed.
      JI.JB((TD) this.button, new System.Action(this.OnTriggered));
      JI.PB((TD) this.button, new float?(), iTween.EaseType.linear, new float?(), (string) null, iTween.LoopType.none, (System.Action) null);
    }

    public static OCE HB(QD parent, UnityEngine.Material material, KV input, System.Action forfeit)
    {
      return (OCE) new PCE(parent, material, input, forfeit);
    }

    /// <summary>
    /// Arms the button and subscribes to the trigger at once. GB instead waits for its show tween
    /// to finish before subscribing.
    /// </summary>
    public void EB()
    {
      if (this.armed)
        return;
      this.armed = true;
      JI.QB((TD) this.button, new float?(), iTween.EaseType.linear, new bool?(), new UnityEngine.Vector2?(), new float?(0.5f), new float?(), new float?(WG.BB(WG.BB(10f))), (string) null, iTween.LoopType.none, (System.Action) null, (System.Action) null);
      this.trigger.DB(new System.Action(this.OnTriggered));
    }

    public void Dispose()
    {
      this.trigger.BB(new System.Action(this.OnTriggered));
      ((SD) this.button).Dispose();
    }

    /// <summary>
    /// Disarms the button and removes the trigger handler through CB. Dispose removes it through BB
    /// instead.
    /// </summary>
    public void FB()
    {
      if (!this.armed)
        return;
      ZJ.XB((QD) this.button, true);
      this.trigger.CB(new System.Action(this.OnTriggered));
      this.armed = false;
      JI.PB((TD) this.button, new float?(), iTween.EaseType.linear, new float?(0.4f), (string) null, iTween.LoopType.none, (System.Action) null);
    }

    public void GB()
    {
      if (this.armed)
        return;
      this.armed = true;
      JI.QB((TD) this.button, new float?(), iTween.EaseType.linear, new bool?(true), new UnityEngine.Vector2?(), new float?(0.5f), new float?(), new float?(WG.BB(WG.BB(10f))), (string) null, iTween.LoopType.none, new System.Action(this.ListenForTrigger), (System.Action) null);
    }

    /// <summary>
    /// Single gate for both the button and the trigger; a trigger that arrives while disarmed is
    /// dropped.
    /// </summary>
    private void OnTriggered()
    {
      if (!this.armed)
        return;
      this.onForfeit();
    }

    private void ListenForTrigger()
    {
      this.trigger.DB(new System.Action(this.OnTriggered));
    }
  }

  /// <summary>
  /// Holds the context, flow and channel for the current stage and switches between GFE state
  /// objects. OQ and PQ simply forward to the two callbacks given at construction.
  /// </summary>
  public sealed class QCE : PN
  {
    private readonly System.Action secondaryAction;
    private readonly System.Action primaryAction;
    private FFE flow;
    private JBB channel;
    private GFE currentState;
    private EY context;

    public QCE(TC owner, JBB messageChannel, EY gameContext, FFE gameFlow, System.Action primary, System.Action secondary)
      : base(owner)
    {
      this.primaryAction = primary;
      this.secondaryAction = secondary;
      this.set_XP(gameContext);
      this.set_VP(gameFlow);
      this.set_WP(messageChannel);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public FFE get_VP()
    {
      return this.flow;
    }

    [System.Runtime.CompilerServices.SpecialName]
    private void set_VP(FFE value)
    {
      this.flow = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public JBB get_WP()
    {
      return this.channel;
    }

    [System.Runtime.CompilerServices.SpecialName]
    private void set_WP(JBB value)
    {
      this.channel = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public GFE get_NQ()
    {
      return this.currentState;
    }

    [System.Runtime.CompilerServices.SpecialName]
    private void set_NQ(GFE value)
    {
      this.currentState = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public EY get_XP()
    {
      return this.context;
    }

    [System.Runtime.CompilerServices.SpecialName]
    private void set_XP(EY value)
    {
      this.context = value;
    }

    public void OQ()
    {
      this.secondaryAction();
    }

    public void PQ()
    {
      this.primaryAction();
    }

    /// <summary>
    /// Calls YL on the old state, if there is one, before storing the new state and calling VL on
    /// it. The argument must be non-null because VL is called on it right away.
    /// </summary>
    public void RO(GFE state)
    {
      if ((object) this.get_NQ() != null)
        this.get_NQ().YL();
      this.set_NQ(state);
      this.get_NQ().VL();
    }

    /// <summary>
    /// Only calls YL on the current state, and the stored reference is left in place.
    /// </summary>
    protected override void EJ()
    {
      if ((object) this.get_NQ() == null)
        return;
      this.get_NQ().YL();
    }
  }

  /// <summary>
  /// Locator that turns a point into a cell built from that point and the fixed size given at
  /// construction.
  /// </summary>
  public sealed class SCE : RCE
  {
    private float cellSize;

    public SCE(float size)
    {
      this.BB = size;
    }

    public float BB
    {
      get
      {
        return this.cellSize;
      }
      private set
      {
        this.cellSize = value;
      }
    }

    public ZCB CB(float x, float y)
    {
      return (ZCB) new SEC(new UnityEngine.Vector3(x, y), this.BB);
    }
  }

  /// <summary>
  /// One claim on a target byte, carrying an id and the time of the claim.
  /// </summary>
  public sealed class TCE
  {
    /// <summary>
    /// Shared by every locally created claim and cast back to ushort, so after 65535 the next id
    /// wraps to 0.
    /// </summary>
    private static ushort nextId;
    private System.DateTime time;
    private ushort id;
    private byte target;

    public TCE(byte target, System.DateTime time)
    {
      ushort num = TCE.nextId;
      TCE.nextId = (ushort) ((uint) num + 1U);
      this.set_FB(num);
      this.set_GB(target);
      this.set_EB(time);
    }

    /// <summary>
    /// Used for remote claims, so the sender's id is kept and can be matched later by WQ.
    /// </summary>
    public TCE(ushort id, byte target, System.DateTime time)
    {
      this.set_FB(id);
      this.set_GB(target);
      this.set_EB(time);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public System.DateTime get_EB()
    {
      return this.time;
    }

    [System.Runtime.CompilerServices.SpecialName]
    private void set_EB(System.DateTime value)
    {
      this.time = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public ushort get_FB()
    {
      return this.id;
    }

    [System.Runtime.CompilerServices.SpecialName]
    private void set_FB(ushort value)
    {
      this.id = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public byte get_GB()
    {
      return this.target;
    }

    [System.Runtime.CompilerServices.SpecialName]
    private void set_GB(byte value)
    {
      this.target = value;
    }
  }

  /// <summary>
  /// Decides between one local claim and one remote claim. A claim wins when its target differs
  /// from the other side's or its time is strictly earlier; on equal times the claim already held
  /// wins.
  /// </summary>
  public abstract class UCE : PN
  {
    protected readonly JBB CC;
    private readonly System.Action<byte> onClaimChanged;
    private TCE localClaim;
    private TCE remoteClaim;

    public abstract void YM();

    protected UCE(TC owner, JBB channel, System.Action<byte> claimChanged)
      : base(owner)
    {
      this.CC = channel;
      this.onClaimChanged = claimChanged;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public TCE get_QQ()
    {
      return this.localClaim;
    }

    /// <summary>
    /// Stores the claim and, only when it is non-null, reports its target through onClaimChanged.
    /// Clearing a claim produces no notification.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    protected void set_QQ(TCE claim)
    {
      this.localClaim = claim;
      if (this.localClaim == null)
        return;
      this.onClaimChanged(this.localClaim.get_GB());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public TCE get_RQ()
    {
      return this.remoteClaim;
    }

    [System.Runtime.CompilerServices.SpecialName]
    private void set_RQ(TCE claim)
    {
      this.remoteClaim = claim;
      if (this.remoteClaim == null)
        return;
      this.onClaimChanged(this.remoteClaim.get_GB());
    }

    public void SQ()
    {
      this.set_RQ((TCE) null);
    }

    /// <summary>
    /// Local claim at time t. If the remote claim is on the same target at t+20 ms, the remote one
    /// is dropped and the local one kept. If the remote claim is at t-20 ms or at t, the local
    /// claim is cleared and AN is skipped.
    /// </summary>
    public void TQ(byte target, System.DateTime time)
    {
      if (this.get_RQ() == null || (int) this.get_RQ().get_GB() != (int) target)
        this.set_QQ(new TCE(target, time));
      else if (this.get_RQ().get_EB() > time)
      {
        this.set_RQ((TCE) null);
        this.set_QQ(new TCE(target, time));
      }
      else
      {
        this.set_QQ((TCE) null);
        return;
      }
      this.AN();
    }

    /// <summary>
    /// Remote counterpart of TQ. A remote claim earlier than the local one on the same target is
    /// stored and triggers YM; otherwise it is discarded. ZM(id) runs in every case.
    /// </summary>
    public void UQ(ushort id, byte target, System.DateTime time)
    {
      if (this.get_QQ() == null || (int) this.get_QQ().get_GB() != (int) target)
      {
        this.set_RQ(new TCE(id, target, time));
      }
      else if (this.get_QQ().get_EB() > time)
      {
        this.set_RQ(new TCE(id, target, time));
        this.YM();
      }
      else
        this.set_RQ((TCE) null);
      this.ZM(id);
    }

    /// <summary>
    /// Sends a KGE carrying the local claim's id, calls MC on the channel and then drops the local
    /// claim. Does nothing if there is no local claim.
    /// </summary>
    public void VQ()
    {
      if (this.get_QQ() == null)
        return;
      this.CC.OC<KGE>(new KGE(this.get_QQ().get_FB()));
      this.CC.MC();
      this.set_QQ((TCE) null);
    }

    /// <summary>
    /// Drops the remote claim only if its id matches the one given, so a message for an older claim
    /// leaves a newer one in place.
    /// </summary>
    public void WQ(ushort id)
    {
      if (this.get_RQ() == null || (int) this.get_RQ().get_FB() != (int) id)
        return;
      this.set_RQ((TCE) null);
    }

    protected virtual void ZM(ushort id)
    {
    }

    protected abstract void AN();
  }

  /// <summary>
  /// Polls a claim source every update and reports the claim's target once the claim's time falls
  /// at or before the deadline.
  /// </summary>
  public sealed class VCE : PN
  {
    private readonly System.Func<TCE> getClaim;
    private readonly System.Action<byte> onResolved;

    public VCE(TC owner, System.Func<TCE> claimSource, System.Action<byte> resolved)
      : base(owner)
    {
      this.getClaim = claimSource;
      this.onResolved = resolved;
      this.WN();
    }

    /// <summary>
    /// With a deadline of 10:00:00.010, a claim stamped 10:00:00.005 resolves and one stamped
    /// 10:00:00.020 does not. The claim is not cleared here; the callback has to do that, or the
    /// claim fires again on the next poll.
    /// </summary>
    public void XQ(System.DateTime deadline)
    {
      TCE tce = this.getClaim();
      if (tce == null || tce.get_EB() > deadline)
        return;
      this.onResolved(tce.get_GB());
    }

    /// <summary>
    /// The deadline is 10 ms past the current CMF.AB, so claims are resolved up to 10 ms ahead of
    /// time.
    /// </summary>
    protected override void GJ()
    {
      System.DateTime deadline = CMF.AB.AddMilliseconds(10.0);
      this.XQ(deadline);
    }
  }

  /// <summary>
  /// Countdown in milliseconds that reports the remaining time to onTick on every update while it
  /// is running.
  /// </summary>
  public sealed class WCE : PN
  {
    private readonly System.Action<int> onTick;
    private bool running;
    private System.DateTime startTime;
    private int duration;

    public WCE(TC owner, System.Action<int> tick)
      : base(owner)
    {
      this.onTick = tick;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int get_YQ()
    {
      return this.duration;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void set_YQ(int value)
    {
      this.duration = value;
    }

    /// <summary>
    /// Computed from the start time on each read. With YQ at 60000 and 15000 ms elapsed, 45000 goes
    /// to JJF.EB along with 0.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public int get_ZQ()
    {
      System.DateTime now = CMF.AB;
      int remaining = (int) ((double) this.get_YQ() - (now - this.startTime).TotalMilliseconds);
      return JJF.EB(remaining, 0);
    }

    /// <summary>
    /// Records the start time and enables updates. A second call while running does not reset the
    /// start time.
    /// </summary>
    public void FL()
    {
      if (this.running)
        return;
      this.running = true;
      this.startTime = CMF.AB;
      this.WN();
    }

    public void RJ()
    {
      if (!this.running)
        return;
      this.running = false;
      this.ZN();
    }

    /// <summary>
    /// When the remaining time reads 0, the timer stops but onTick still runs in the same update,
    /// so listeners see the 0.
    /// </summary>
    protected override void GJ()
    {
      if (this.get_ZQ() == 0)
        this.RJ();
      this.onTick(this.get_ZQ());
    }
  }

  /// <summary>
  /// Runs one match: builds the arbiter, board, timer, targets and opponent in WK, prepares in SM
  /// and starts in DN. Local touches become claims, shots score claimed targets, and remote
  /// messages update claims and scores. WK must run before SM and DN, because both use the objects
  /// it creates.
  /// </summary>
  public abstract class YCE<TBoard> : PN, XCE, System.IDisposable where TBoard : ODE
  {
    private readonly JBB channel;
    private readonly FY presenter;
    private readonly BDE localPlayer;
    private readonly DDE remotePlayer;
    private readonly SBB clock;
    private readonly System.Action onFinished;
    private UCE arbiter;
    private WCE timer;
    private VC subscriptions;
    private VEE targets;
    private VCE resolver;
    private PEE opponent;
    protected TBoard WE;
    private ZBE coordinator;

    protected abstract UCE EN(JBB messageChannel);

    protected abstract TBoard FN(JBB messageChannel, System.Func<float> remainingFraction);

    protected YCE(TC owner, JBB messageChannel, FY matchPresenter, BDE local, DDE remote, SBB remoteClock, System.Action finished)
      : base(owner)
    {
      this.channel = messageChannel;
      this.presenter = matchPresenter;
      this.localPlayer = local;
      this.remotePlayer = remote;
      this.clock = remoteClock;
      this.onFinished = finished;
    }

    /// <summary>
    /// Elapsed share of the current timer duration. With YQ at 20000 and 5000 ms remaining, 15000
    /// goes through GK.FB with 0, giving 15000 / 20000 = 0.75.
    /// </summary>
    public float BN
    {
      get
      {
        int total = this.timer.get_YQ();
        int num = total - this.timer.get_ZQ();
        int elapsed = GK.FB(num, 0);
        return (float) elapsed / (float) total;
      }
    }

    public void CN(int value)
    {
      this.WE.SJ(value);
    }

    /// <summary>
    /// Calls YM on the arbiter and clears any remote claim, sets a 20000 ms timer and resets the
    /// board. It then recreates the target handler and passes the same 20000 ms and onReady to the
    /// presenter.
    /// </summary>
    public void SM(System.Action onReady)
    {
      LHB.IHB.WGB.DB("Glass Table");
      this.arbiter.YM();
      this.arbiter.SQ();
      this.timer.set_YQ(20000);
      this.WE.SM();
      this.targets = new VEE(this, this.channel, this.presenter, this.localPlayer.get_GB(), this.localPlayer.get_NB(), this.WE.get_XR(), new System.Action<IDE>(this.OnTargetTouched), new System.Action<UnityEngine.Vector3>(this.OnShot), new System.Action(this.SubmitClaim));
      this.presenter.OK(20000, onReady);
    }

    /// <summary>
    /// Starts targets, opponent and timer, then subscribes to commit, claim and score messages. The
    /// subscriptions are kept in a VC owned by this object, which RJ disposes.
    /// </summary>
    public void DN()
    {
      LHB.EB("Glass Table");
      this.targets.FL();
      this.opponent.FL();
      this.timer.FL();
      this.subscriptions = UJ.BB<VC>(new VC(), (PN) this);
      this.channel.QC<KGE>(new System.Action<KGE>(this.OnClaimCommitted), (TC) this.subscriptions);
      this.channel.QC<LGE>(new System.Action<LGE>(this.OnRemoteClaim), (TC) this.subscriptions);
      this.channel.QC<OGE>(new System.Action<OGE>(this.OnRemoteScore), (TC) this.subscriptions);
    }

    /// <summary>
    /// GN runs last, so an override can rely on every field created here.
    /// </summary>
    public void WK()
    {
      this.arbiter = this.EN(this.channel);
      this.resolver = new VCE((TC) this, new System.Func<TCE>(this.GetRemoteClaim), new System.Action<byte>(this.ResolveClaim));
      this.timer = new WCE((TC) this, new System.Action<int>(this.OnTimerTick));
      this.WE = this.FN(this.channel, new System.Func<float>(this.GetRemainingFraction));
      this.targets = new VEE(this, this.channel, this.presenter, this.localPlayer.get_GB(), this.localPlayer.get_NB(), this.WE.get_XR(), new System.Action<IDE>(this.OnTargetTouched), new System.Action<UnityEngine.Vector3>(this.OnShot), new System.Action(this.SubmitClaim));
      this.opponent = new PEE((TC) this, this.channel, this.presenter, this.remotePlayer, this.clock);
      this.timer.set_YQ(60000);
      this.presenter.NK.SB(60000);
      this.coordinator = new ZBE((TC) this, this.presenter.NK, this.targets, this.opponent, new System.Func<int>(this.GetRemainingTime));
      this.GN();
    }

    protected virtual void GN()
    {
    }

    /// <summary>
    /// Sets targets to null after disposing them, so using the target handler after this needs SM
    /// or WK to run again first.
    /// </summary>
    public void RJ()
    {
      this.targets.Dispose();
      this.targets = (VEE) null;
      this.opponent.RJ();
      this.timer.RJ();
      this.WE.RJ();
      UJ.AB((System.IDisposable) this.subscriptions);
    }

    protected void CR()
    {
      this.coordinator.HN();
    }

    protected void HR()
    {
      this.coordinator.IN();
    }

    protected void NR(byte target)
    {
      this.WE.YR(target);
    }

    /// <summary>
    /// Sends the commit for the local claim, which also clears it, then calls EB on the local
    /// score.
    /// </summary>
    private void SubmitClaim()
    {
      this.arbiter.VQ();
      this.localPlayer.get_QB().EB();
    }

    /// <summary>
    /// A shot with no local claim counts as a miss. Otherwise the claimed target is read before YM
    /// and then scored.
    /// </summary>
    private void OnShot(UnityEngine.Vector3 position)
    {
      if (this.arbiter.get_QQ() == null)
      {
        this.RegisterMiss();
      }
      else
      {
        byte target = this.arbiter.get_QQ().get_GB();
        this.arbiter.YM();
        this.ScoreHit(target);
      }
    }

    protected void OR()
    {
      if (this.targets.get_ZS() == null)
        return;
      this.TryClaim(this.targets.get_ZS());
    }

    private void ScoreHit(byte target)
    {
      CDE score = this.localPlayer.get_QB();
      byte points = this.WE.ZR(target);
      score.FB(points);
      this.WE.HN(target, score.get_CB());
      this.targets.PS(score.get_CB());
      this.presenter.NK.QB(score.get_DB());
      this.channel.OC<OGE>(new OGE(score.get_DB()));
      this.channel.MC();
    }

    private void RegisterMiss()
    {
      CDE score = this.localPlayer.get_QB();
      this.targets.AT(score.get_CB());
      score.EB();
    }

    private void OnTargetTouched(IDE touch)
    {
      this.TryClaim(touch);
    }

    /// <summary>
    /// The other side committed a claim, so its matching remote claim is removed. Any touch still
    /// reported by ZS is then retried, since the target may now be free.
    /// </summary>
    private void OnClaimCommitted(KGE message)
    {
      this.arbiter.WQ(message.get_DF());
      if (this.targets.get_ZS() == null)
        return;
      this.TryClaim(this.targets.get_ZS());
    }

    /// <summary>
    /// Converts the sender's timestamp with the remote clock before comparing it with local claims.
    /// If the remote claim survives UQ, it is checked immediately with the same 10 ms lead that VCE
    /// uses, and VCE keeps checking on later updates.
    /// </summary>
    private void OnRemoteClaim(LGE message)
    {
      System.DateTime time = this.clock.DB(message.get_ZE());
      TL.JB("P2ClaimsTarget:  {0:mm:ss.fff}  vs  {1:mm:ss.fff}", new object[2]
      {
        (object) time,
        (object) CMF.AB
      });
      this.arbiter.UQ(message.get_DF(), message.get_EF(), time);
      if (this.arbiter.get_RQ() == null)
        return;
      this.resolver.XQ(CMF.AB.AddMilliseconds(10.0));
    }

    private void OnRemoteScore(OGE message)
    {
      this.remotePlayer.get_QB().CB(message.get_GF());
      this.presenter.NK.RB(this.remotePlayer.get_QB().get_BB());
    }

    /// <summary>
    /// Clearing the remote claim first keeps VCE from resolving the same claim again on the next
    /// poll.
    /// </summary>
    private void ResolveClaim(byte target)
    {
      this.arbiter.SQ();
      this.WE.IN(target);
      this.opponent.PS();
    }

    private void EndMatch()
    {
      this.presenter.YK();
      this.onFinished();
    }

    /// <summary>
    /// Updates the presenter on every tick and calls VK on each tick below 7000 ms. A remaining
    /// time of exactly 0 ends the match.
    /// </summary>
    private void OnTimerTick(int remaining)
    {
      this.presenter.XK(this.localPlayer.get_QB().get_DB(), this.remotePlayer.get_QB().get_BB(), this.BN);
      this.presenter.NK.SB(remaining);
      if (remaining < 7000)
        this.presenter.VK();
      if (remaining != 0)
        return;
      this.EndMatch();
    }

    /// <summary>
    /// Only touches that WE.AS maps to a target become claims, stamped with the touch's own time.
    /// </summary>
    private void TryClaim(IDE touch)
    {
      KDE target;
      if (!this.WE.AS(touch.AB, out target))
        return;
      this.arbiter.TQ(target.get_NB(), touch.BB);
    }

    private TCE GetRemoteClaim()
    {
      return this.arbiter.get_RQ();
    }

    /// <summary>
    /// Fraction of a fixed 60000 ms; for example, 30000 ms remaining gives 0.5.
    /// </summary>
    private float GetRemainingFraction()
    {
      return (float) this.timer.get_ZQ() / 60000f;
    }

    private int GetRemainingTime()
    {
      return this.timer.get_ZQ();
    }
  }
}
