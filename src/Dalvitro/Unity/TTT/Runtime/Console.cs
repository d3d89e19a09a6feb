/*
 * Classes for a timed two-player throwing round in which each side claims targets and scores hits,
 * with ODE<A> wiring the parts together. KDE weighs a local claim against a remote one for the
 * same command byte. JDE records hold the id, command and time of each claim, and the earlier time
 * wins. LDE applies a remote claim once its time has come, and MDE counts down the round in
 * milliseconds. PDE moves the peer's ball from received throw messages, DDE shows a marker at a
 * chosen point that hides itself after 5000 ms, and FDE lets a forfeit through only while dimmed.
 * SDE adds up a score weighted by a combo, and ODE<A>.TL must run before DN, NN or MK, because it
 * creates the claims, timer, throw input and opponent they use.
 */
using System;
using Dalvitro.Unity.TTT.Runtime.UI;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Marker shown at a point chosen through JO, with AO holding the target under it; when idle
    /// the view sits parked at (0, 100, 0). The placed flag blocks new placements until Pop or
    /// OnHidden clears it.
    /// </summary>
    public sealed class DDE : EN, BDE, IDisposable
    {
        private readonly HDE targetProvider;
        private readonly Vector3 parkedPosition;

        private readonly OD view;
        private readonly HM sprite;

        private readonly Action onClose;
        private readonly GKB opacityTween;

        private DateTime hideTime;
        private bool placed = false;

        private readonly ITB pulse;
        private XEB target;

        /// <summary>
        /// The view starts parked, so the UpdateTarget call at the end gives AO the target at the
        /// parked x,y.
        /// </summary>
        public DDE(RC r, HDE i, OD root, Action onClose)
            : base(r)
        {
            targetProvider = i;
            view = root;
            this.onClose = onClose;

            sprite = new IM(LQ.LO.BB, LQ.KQ.LP.FB, null).WB(this);

            sprite.PB = WCC.BB + 10;
            FK.DB(root, sprite);

            root.XL = TNC.IB;
            root.CM = parkedPosition = new Vector3(0f, 100f, 0f);
            root.SM(0f);

            opacityTween = IJ.BB<GKB>(new GKB(sprite.OB, ""), this);

            pulse = IJ.BB<ITB>(new ITB(root, 3, 0.35f, 1f, 0.6f, 1f), r);

            UpdateTarget();
        }

        public XEB AO
        {
            get { return target; }
            private set { target = value; }
        }

        public bool BO { get { return view.WL; } }
        public Vector3 CO { get { return view.CM; } }

        // Init

        public void DO()
        {
            // WO runs before the JM check, so it runs even when no drop tween starts.
            WO();

            if (!view.JM)
            {
                return;
            }

            // When this tween completes, OnDropped calls EO and adds 3 to MM.
            NJ.FB(view, null, global::iTween.EaseType.easeInQuad, true, null, null, 0.3f, null, -3f, null, global::iTween.LoopType.none, OnDropped);
        }

        public void EO()
        {
            view.RM(0f);
        }

        public void FO()
        {
            view.SM(0f);
        }

        /// <summary>
        /// Returns the marker to idle: parked, hidden with RM, and open to a new JO. AO is not
        /// recomputed here, so it keeps the last target until UpdateTarget runs again.
        /// </summary>
        public void DN()
        {
            view.RM(0f);
            view.CM = parkedPosition;
            placed = false;

            WO();
        }

        // Internal

        public XEB GO(float x, float y)
        {
            return targetProvider.CB(x, y);
        }
        public XEB GO(IG i)
        {
            return targetProvider.CB(i.BB, i.CB);
        }

        /// <summary>
        /// The command byte is ignored. HO and IO run the same Pop sequence, and action runs only
        /// after the 0.7 s grow tween completes.
        /// </summary>
        public void HO(byte command, Action action)
        {
            Pop(action);
        }

        public void IO(Action action)
        {
            Pop(action);
        }

        /// <summary>
        /// Ignores a placement while one is already shown, or when the new point is within 5 of both
        /// the current x and y.
        /// </summary>
        public void JO(IG i)
        {
            if (placed)
            {
                return;
            }
            if (UJ.OB(view.LM, i.BB, 5) && UJ.OB(view.MM, i.CB, 5))
            {
                return;
            }

            TR.MB.BC().WB(0f);

            // Set before any tween starts, so a second JO during the appear animation returns
            // early.
            placed = true;

            NJ.XB(view, true);

            // z is kept, so only x and y follow the new point. UpdateTarget must come after this
            // move so it reads the new position.
            view.CM = new Vector3(i.BB, i.CB, view.CM.z);
            view.FM = new Vector3(1f, 1f, 1f);

            sprite.OB.color = LJ.AB(sprite.OB.color, 1f);

            UpdateTarget();

            TO();

            // BK starts hiding once MZF.AB reaches this time, 5 s after placement. Scale drops to
            // zero after the target is read, so the 0.2 s tween grows the marker from nothing to
            // full size.
            hideTime = MZF.AB.AddMilliseconds(5000d);
            view.FM = Vector3.zero;

            NJ.UB(view, null, new Vector3(1f, 1f, 1f), 0.2f, easeType: global::iTween.EaseType.linear, onComplete: OnAppeared);
        }

        /// <summary>
        /// Returns until hideTime, then starts a 0.2 s shrink and the NJ.EB tween. That tween's
        /// completion, OnHidden, parks the marker and calls onClose.
        /// </summary>
        protected override void BK()
        {
            if (MZF.AB < hideTime)
            {
                return;
            }

            WO();

            NJ.UB(view, null, Vector3.zero, 0.2f, easeType: global::iTween.EaseType.linear);
            NJ.EB(view, 0f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, 0.2f, null, OnHidden);
        }

        // Privata

        private void FadeTo(float value, float duration, float? from = null)
        {
            opacityTween.JB(value, duration, from);
        }

        /// <summary>
        /// Opacity jumps to 0.4 at once (duration 0) and the view grows to 1.4x over 0.7 s. The
        /// completion lambda hides the view, clears placed so JO accepts a new point, and calls the
        /// caller's action last.
        /// </summary>
        private void Pop(Action action)
        {
            WO();

            NJ.XB(view, true);

            FadeTo(0.4f, 0f);

            var currentAction = action;
            NJ.UB(view, null, new Vector3(1.4f, 1.4f, 1.4f), 0.7f, easeType: global::iTween.EaseType.linear, onComplete: () =>
                {
                    view.RM(0f);
                    placed = false;
                    currentAction();
                });
        }

        /// <summary>
        /// With IDE as the provider, this yields a CGC at the view's x,y and the provider's fixed
        /// depth.
        /// </summary>
        private void UpdateTarget()
        {
            AO = targetProvider.CB(view.CM.x, view.CM.y);
        }

        private void OnDropped()
        {
            EO();

            view.MM += 3;
        }

        private void OnAppeared()
        {
            OJ.AB(pulse.KB());
        }

        /// <summary>
        /// The view is parked before UpdateTarget, so AO already matches the parked position when
        /// onClose runs.
        /// </summary>
        private void OnHidden()
        {
            view.CM = parkedPosition;
            view.RM(0f);
            placed = false;

            UpdateTarget();

            onClose();
        }
    }
    /// <summary>
    /// Forfeit button that passes presses on to onForfeit only while dimmed; EB and GB dim it to
    /// half opacity and FB restores it. The dimmed flag guards each change, so a repeated call does
    /// nothing.
    /// </summary>
    public sealed class FDE : EDE, IDisposable
    {
        private readonly EV input;
        private readonly LL button;

        private readonly Action onForfeit;

        private bool dimmed = false;

        // Init

        private FDE(OD root, Material textureMat, EV bq, Action cb)
        {
            input = bq;
            onForfeit = cb;

            button = LL.XR(textureMat, ER.JB, null, "ForfeitButton", IG.MB(new IG(NBG.RB.JB, 0f), MG.CB(new MG(10f, 10f))), null, 2f, root, 1f, default(MM), 1f);

            // OnPressed is bound to the button here and is also handed to the input object while
            // dimmed, so a press from either source reaches the same dimmed check.
            ZH.JB(button, OnPressed);

            ZH.PB((RD)button, easeType: global::iTween.EaseType.linear);
        }

        /// <summary>
        /// The constructor is private, so every instance is created here and exposed only as EDE.
        /// </summary>
        public static EDE HB(OD root, Material textureMat, EV bq, Action cb)
        {
            return new FDE(root, textureMat, bq, cb);
        }

        /// <summary>
        /// Dims and passes OnPressed to input.DB right away, unlike GB, which waits for the tween
        /// to start.
        /// </summary>
        public void EB()
        {
            if (dimmed)
            {
                return;
            }

            dimmed = true;

            ZH.QB((RD)button, opacity: 0.5f, easeType: global::iTween.EaseType.linear, scale: OG.BB(OG.BB(10f)));

            input.DB(OnPressed);
        }

        /// <summary>
        /// Passes OnPressed to input.BB before disposing the button, whatever the dimmed state.
        /// </summary>
        public void Dispose()
        {
            input.BB(OnPressed);
            button.Dispose();
        }

        /// <summary>
        /// Acts only when dimmed. Once the flag is cleared, OnPressed stops calling onForfeit, and
        /// the button fades back over 0.4 s.
        /// </summary>
        public void FB()
        {
            if (!dimmed)
            {
                return;
            }

            NJ.XB(button, true);

            input.CB(OnPressed);
            dimmed = false;

            ZH.PB(button, easeType: global::iTween.EaseType.linear, time: 0.4f);
        }

        /// <summary>
        /// dimmed is set at once, so a press through the button binding already forfeits before the
        /// tween starts, while input.DB gets OnPressed only from OnDimStarted.
        /// </summary>
        public void GB()
        {
            if (dimmed)
            {
                return;
            }

            dimmed = true;

            ZH.QB((RD)button, opacity: 0.5f, easeType: global::iTween.EaseType.linear, lead: true, scale: OG.BB(OG.BB(10f)), onStart: OnDimStarted);
        }

        // Privata

        private void OnPressed()
        {
            if (dimmed)
            {
                onForfeit();
            }
        }

        private void OnDimStarted()
        {
            input.DB(OnPressed);
        }
    }
    /// <summary>
    /// Holds the session's config, connection and layout, and swaps the active VFE through OP.
    /// </summary>
    public sealed class GDE : EN
    {
        private readonly Action onStop;
        private readonly Action onStart;

        private SCE config;
        private OCB connection;
        private VFE current;
        private KZ layout;

        public GDE(RC r, OCB bo, KZ gl, SCE dp, Action start, Action stop)
            : base(r)
        {
            onStart = start;
            onStop = stop;

            NR = gl;
            LR = dp;
            MR = bo;
        }

        public SCE LR
        {
            get { return config; }
            private set { config = value; }
        }
        public OCB MR
        {
            get { return connection; }
            private set { connection = value; }
        }
        public VFE DS
        {
            get { return current; }
            private set { current = value; }
        }
        public KZ NR
        {
            get { return layout; }
            private set { layout = value; }
        }

        public void ET()
        {
            onStop();
        }

        public void FT()
        {
            onStart();
        }

        // Internal

        public void OP(VFE kg)
        {
            if (DS != null)
            {
                DS.TM();
            }

            DS = kg;

            DS.QM();
        }

        // Overrides

        protected override void ZJ()
        {
            if (DS != null)
            {
                DS.TM();
            }
        }
    }
    /// <summary>
    /// Target provider that puts every target at a fixed depth; for example, new IDE(2f).CB(1, 3)
    /// builds a CGC from (1, 3, 0) and depth 2.
    /// </summary>
    public sealed class IDE : HDE
    {
        private float depth;

        public IDE(float z)
        {
            BB = z;
        }

        public float BB
        {
            get { return depth; }
            private set { depth = value; }
        }

        public XEB CB(float x, float y)
        {
            return new CGC(new Vector3(x, y), BB);
        }
    }
    /// <summary>
    /// Claim record holding a command byte, its time and an id. The two-argument constructor takes
    /// ids from a static counter; the three-argument one keeps a received id so a later release can
    /// match it.
    /// </summary>
    public sealed class JDE
    {
        /// <summary>
        /// A ushort, so after 65535 the increment wraps to 0 and ids repeat.
        /// </summary>
        private static ushort nextId = 0;

        private DateTime time;
        private ushort id;
        private byte command;

        public JDE(byte command, DateTime now)
        {
            FB = nextId;
            nextId++;

            GB = command;
            EB = now;
        }

        public JDE(ushort id, byte command, DateTime now)
        {
            FB = id;
            GB = command;
            EB = now;
        }

        public DateTime EB
        {
            get { return time; }
            private set { time = value; }
        }

        public ushort FB
        {
            get { return id; }
            private set { id = value; }
        }

        public byte GB
        {
            get { return command; }
            private set { command = value; }
        }
    }
    /// <summary>
    /// Weighs a local claim (GT) against a remote one (HT). Assigning a non-null claim to either
    /// property reports its command through onInput; assigning null reports nothing.
    /// </summary>
    public abstract class KDE : EN
    {
        protected readonly OCB KC;

        private readonly Action<byte> onInput;

        private JDE local;
        private JDE remote;

        public abstract void KO();

        protected KDE(RC r, OCB bo, Action<byte> onInput) 
            : base(r)
        {
            KC = bo;
            this.onInput = onInput;
        }

        public JDE GT
        {
            get { return local; }
            protected set
            {
                local = value;

                if (local != null)
                {
                    onInput(local.GB);
                }
            }
        }
        public JDE HT
        {
            get { return remote; }
            private set
            {
                remote = value;

                if (remote != null)
                {
                    onInput(remote.GB);
                }
            }
        }

        /// <summary>
        /// Called by KT only after a local claim is accepted.
        /// </summary>
        protected abstract void MO();

        public void JT()
        {
            HT = null;
        }

        /// <summary>
        /// With no remote claim, or one for another command, the local claim is taken. If the
        /// remote claim is later (remote at 1200 ms, local at 1100 ms), the remote is dropped and
        /// the local wins. On an equal or earlier remote time, the local claim is cleared and MO is
        /// skipped.
        /// </summary>
        public void KT(byte command, DateTime now)
        {
            if (HT == null || HT.GB != command)
            {
                GT = new JDE(command, now);
            }
            else if (HT.EB > now)
            {
                HT = null;
                GT = new JDE(command, now);
            }
            else
            {
                GT = null;
                return;
            }

            MO();
        }
        /// <summary>
        /// Counterpart of KT for a remote claim. The remote wins when no local claim has the same
        /// command, or when the local one is later, which also runs KO; the local claim is not
        /// cleared here. On an equal or earlier local time, the remote is cleared. LO(id) runs in
        /// all three cases.
        /// </summary>
        public void LT(ushort id, byte command, DateTime now)
        {
            if (GT == null || GT.GB != command)
            {
                HT = new JDE(id, command, now);
            }
            else if (GT.EB > now)
            {
                HT = new JDE(id, command, now);

                KO();
            }
            else
            {
                HT = null;
            }

            LO(id);
        }

        /// <summary>
        /// Sends the local claim's id in an AHE, calls MC, then clears the claim; does nothing
        /// without a local claim.
        /// </summary>
        public void MT()
        {
            if (GT == null)
            {
                return;
            }

            KC.OC(new AHE(GT.FB));
            KC.MC();

            GT = null;
        }

        /// <summary>
        /// Clears the remote claim only when its id matches, so a release for an older claim leaves
        /// a newer one in place.
        /// </summary>
        public void NT(ushort id)
        {
            if (HT == null)
            {
                return;
            }

            if (HT.FB == id)
            {
                HT = null;
            }
        }

        /// <summary>
        /// Hook run at the end of every LT; the base does nothing.
        /// </summary>
        protected virtual void LO(ushort id)
        {
        }
    }
    /// <summary>
    /// Applies the pending remote claim, read through getPending, once its time has come.
    /// </summary>
    public sealed class LDE : EN
    {
        private readonly Func<JDE> getPending;
        private readonly Action<byte> onInput;

        public LDE(RC r, Func<JDE> doughnut, Action<byte> onInput) 
            : base(r)
        {
            getPending = doughnut;
            this.onInput = onInput;

            TO();
        }

        /// <summary>
        /// Reports the command when the claim's time is at or before now; a later claim waits for a
        /// future call. The claim is not cleared here, so it is reported on every call until the
        /// callback clears it, as ODE's ApplyRemoteClaim does through JT.
        /// </summary>
        public void OT(DateTime now)
        {
            var h = getPending();
            if (h == null)
            {
                return;
            }

            if (h.EB > now)
            {
                return;
            }

            onInput(h.GB);
        }

        protected override void BK()
        {
            // Compares against now plus 10 ms, so a claim due within the next 10 ms is applied on
            // this call.
            var now = MZF.AB.AddMilliseconds(10);
            OT(now);
        }
    }
    /// <summary>
    /// Countdown of PT milliseconds from the moment CM starts it, reporting the remaining time
    /// through onTick.
    /// </summary>
    public sealed class MDE : EN
    {
        private readonly Action<int> onTick;

        private bool running = false;
        private DateTime startTime;
        private int duration;

        public MDE(RC r, Action<int> cb) : base(r)
        {
            onTick = cb;
        }

        public int PT
        {
            get { return duration; }
            set { duration = value; }
        }
        /// <summary>
        /// Computed from MZF.AB on each read, passed through TWF.EB with 0: with PT 60000 and 15000
        /// ms since CM, the difference is 45000.
        /// </summary>
        public int QT
        {
            get
            {
                var now = MZF.AB;
                return TWF.EB((int)(PT - (now - startTime).TotalMilliseconds), 0);
            }
        }

        /// <summary>
        /// A second CM while running is ignored and does not move startTime.
        /// </summary>
        public void CM()
        {
            if (running)
            {
                return;
            }

            running = true;

            startTime = MZF.AB;

            TO();
        }

        public void MK()
        {
            if (!running)
            {
                return;
            }

            running = false;

            WO();
        }

        /// <summary>
        /// Once QT reads 0 the timer stops, but onTick still runs on that call, so the listener
        /// sees the final 0.
        /// </summary>
        protected override void BK()
        {
            if (QT == 0)
            {
                MK();
            }

            onTick(QT);
        }
    }
    /// <summary>
    /// Runs one timed round. Local throws claim targets through KDE. Remote claims arrive as BHE
    /// messages and LDE applies them once due. Scores travel as EHE messages, and MDE ends the
    /// round at 0 ms.
    /// </summary>
    public abstract class ODE<A> : EN, NDE, IDisposable
        where A : JAE
    {
        private readonly OCB connection;

        private readonly Action onFinished;
        private readonly RDE localPlayer;
        private readonly TDE remotePlayer;
        private readonly ADB clock;
        private readonly LZ view;

        private KDE claims;
        private MDE timer;
        private TC subscriptions;
        private LFE throwInput;
        private LDE claimResolver;
        private FFE opponent;

        protected A OE;
        private IAE controller;

        protected ODE(RC r, OCB bo, LZ oe, RDE kb, TDE lc, ADB md, Action nd) : base(r)
        {
            connection = bo;
            view = oe;
            localPlayer = kb;
            remotePlayer = lc;
            clock = md;
            onFinished = nd;
        }

        /// <summary>
        /// Fraction of the round already used: PT 20000 with 5000 left gives 15000 / 20000 = 0.75.
        /// </summary>
        public float NO
        {
            get
            {
                var duration = timer.PT;
                var elapsed = UJ.GB(duration - timer.QT, 0);
                return elapsed / (float)duration;
            }
        }

        protected abstract KDE OO(OCB bo);
        protected abstract A PO(OCB bo, Func<float> getRoundI);

        public void MN(int id)
        {
            OE.NK(id);
        }

        /// <summary>
        /// Resets for a 20000 ms round. KO runs and both claims are cleared, OE is reset, and
        /// throwInput and controller are built again, because MK disposes throwInput and nulls it.
        /// NN must follow to start anything.
        /// </summary>
        public void DN(Action action)
        {
            HJB.EJB.SIB.DB("Glass Table");

            claims.KO();
            claims.JT();

            timer.PT = 20000;

            OE.DN();

            throwInput = new LFE(this, connection, view, localPlayer.GB, localPlayer.NB, OE.RQ, e => ClaimTarget(e), v => OnLanded(v), () => OnRelease());
            controller = new IAE(this, view.JL, throwInput, opponent, () => GetRemainingTime());

            view.KL(20000, action);
        }

        /// <summary>
        /// Starts input, opponent and timer, then subscribes to release, claim and score messages
        /// in a new TC that MK releases.
        /// </summary>
        public void NN()
        {
            HJB.EB("Glass Table");

            throwInput.CM();
            opponent.CM();

            timer.CM();

            subscriptions = IJ.BB<TC>(new TC(), this);
            connection.QC<AHE>(OnRemoteRelease, subscriptions);
            connection.QC<BHE>(OnRemoteClaim, subscriptions);
            connection.QC<EHE>(OnRemoteScore, subscriptions);
        }

        /// <summary>
        /// Builds every collaborator. OE must exist before throwInput, which reads OE.RQ, and
        /// controller needs throwInput and opponent. ON runs last as the subclass hook.
        /// </summary>
        public void TL()
        {
            claims = OO(connection);

            claimResolver = new LDE(this, () => GetRemoteClaim(), i => ApplyRemoteClaim(i));

            timer = new MDE(this, i => OnTimerTick(i));

            OE = PO(connection, () => GetRemainingRatio());

            throwInput = new LFE(this, connection, view, localPlayer.GB, localPlayer.NB, OE.RQ, e => ClaimTarget(e), v => OnLanded(v), () => OnRelease());
            opponent = new FFE(this, connection, view, remotePlayer, clock);

            timer.PT = (60000);
            view.JL.SB(60000);

            controller = new IAE(this, view.JL, throwInput, opponent, () => GetRemainingTime());

            ON();
        }

        /// <summary>
        /// Stops what NN started and releases the message subscriptions. throwInput ends up null,
        /// so DN must run before the next NN.
        /// </summary>
        public void MK()
        {
            throwInput.Dispose();
            throwInput = null;

            opponent.MK();

            timer.MK();

            OE.MK();

            IJ.AB(subscriptions);
        }

        // Internal

        private void OnRelease()
        {
            claims.MT();

            localPlayer.QB.EB();
        }

        /// <summary>
        /// No local claim means a miss. The command is read before KO runs, so the hit is scored
        /// for the claim held at landing.
        /// </summary>
        private void OnLanded(Vector3 v)
        {
            if (claims.GT == null)
            {
                ScoreMiss();
                return;
            }
            var command = claims.GT.GB;

            claims.KO();

            ScoreHit(command);
        }

        protected void TT()
        {
            controller.EN();
        }

        /// <summary>
        /// OE.TQ turns the command into the byte added through SDE.FB. The new combo goes to
        /// throwInput, and the new total is shown and sent to the peer as an EHE.
        /// </summary>
        private void ScoreHit(byte command)
        {
            var customer = localPlayer.QB;

            var m = OE.TQ(command);
            customer.FB(m);
            OE.EN(command, customer.CB);

            throwInput.ZU(customer.CB);

            view.JL.QB(customer.DB);

            connection.OC(new EHE(customer.DB));
            connection.MC();
        }

        private void ScoreMiss()
        {
            var customer = localPlayer.QB;

            throwInput.JV(customer.CB);

            customer.EB();
        }

        private void OnTargetTouched(YDE yf)
        {
            ClaimTarget(yf);
        }

        /// <summary>
        /// LT compares the time from clock.DB(sg.ZE) with the local claim. If the remote claim
        /// survives, OT runs at once with now plus 10 ms, so a claim already due is applied without
        /// waiting for the resolver's BK.
        /// </summary>
        private void OnRemoteClaim(BHE sg)
        {
            var etherNow = clock.DB(sg.ZE);
            FL.JB("P2ClaimsTarget:  {0:mm:ss.fff}  vs  {1:mm:ss.fff}", etherNow, MZF.AB);

            claims.LT(sg.DF, sg.EF, etherNow);

            if (claims.HT != null)
            {
                claimResolver.OT(MZF.AB.AddMilliseconds(10));
            }
        }

        protected void YT()
        {
            controller.FN();
        }

        /// <summary>
        /// Puts the peer's sent total into the remote score and shows its BB.
        /// </summary>
        private void OnRemoteScore(EHE vg)
        {
            var b = remotePlayer.QB;
            b.CB(vg.GF);

            view.JL.RB(b.BB);
        }

        /// <summary>
        /// Clears the remote claim first, so the resolver's next check finds nothing and each
        /// remote claim is applied once.
        /// </summary>
        private void ApplyRemoteClaim(byte command)
        {
            claims.JT();

            OE.FN(command);

            opponent.ZU();
        }

        /// <summary>
        /// After a matching remote claim is dropped, the local player's current target, if any, is
        /// claimed again.
        /// </summary>
        private void OnRemoteRelease(AHE og)
        {
            claims.NT(og.DF);

            if (throwInput.IV == null)
            {
                return;
            }

            ClaimTarget(throwInput.IV);
        }

        private void Finish()
        {
            view.VL();

            onFinished();
        }

        /// <summary>
        /// Each tick refreshes scores, progress and clock. Below 7000 ms, RL runs on every tick,
        /// and at 0 the round finishes.
        /// </summary>
        private void OnTimerTick(int perspective)
        {
            view.UL(localPlayer.QB.DB, remotePlayer.QB.BB, NO);

            view.JL.SB(perspective);

            if (perspective < 7000)
            {
                view.RL();
            }

            if (perspective == 0)
            {
                Finish();
            }
        }

        /// <summary>
        /// Targets that OE.UQ rejects are ignored; otherwise the player's NB becomes the command
        /// and yf.BB the claim time.
        /// </summary>
        private void ClaimTarget(YDE yf)
        {
            AEE player;
            if (!OE.UQ(yf.AB, out player))
            {
                return;
            }

            claims.KT(player.NB, yf.BB);
        }

        protected void DU(byte action)
        {
            OE.SQ(action);
        }

        protected virtual void ON()
        {
        }
        #region Helpers

        /// <summary>
        /// The same re-claim that OnRemoteRelease performs, made available to subclasses.
        /// </summary>
        protected void EU()
        {
            if (throwInput.IV == null)
            {
                return;
            }

            ClaimTarget(throwInput.IV);
        }

        private JDE GetRemoteClaim()
        {
            return claims.HT;
        }

        /// <summary>
        /// Divides by 60000 whatever PT is: 30000 ms left gives 0.5.
        /// </summary>
        private float GetRemainingRatio()
        {
            return timer.QT / 60000f;
        }

        private int GetRemainingTime()
        {
            return timer.QT;
        }

        #endregion
    }
    /// <summary>
    /// Shows the peer's ball. Each CFE message places and launches it, and OnStep, attached to
    /// view.IL until ZJ, updates it on every view step.
    /// </summary>
    public sealed class PDE : EN
    {
        private readonly FGD ball;

        private readonly float gravity;
        private readonly ADB clock;
        private readonly LZ view;

        public PDE(RC r, OCB bo, LZ i, ADB md)
            : base(r)
        {
            view = i;

            clock = md;

            // Read once from Unity's physics settings, so later changes to Physics.gravity are not
            // seen here.
            gravity = Physics.gravity.y;

            i.IL += OnStep;

            ball = IJ.BB<FGD>(new FGD(FGD.DGD.RB)
                {
                    MP = 0.7f,
                    AM = "P2Ball"
                }, this);

            ball.TL.GetComponent<Renderer>().sharedMaterial.renderQueue = WCC.BB + 1;
            ball.XL = TNC.PB;

            ball.BQ();
            NJ.VB(ball, 0.8f);
            ResetBall();

            ZO<BZD>(OnReset);

            bo.QC<CFE>(OnBallThrown, this);

            if (ZC.VC.CB)
            {
                IJ.BB<HIE>(new HIE(ball), this);
            }

            ball.RM(0f);
        }

        public void CM()
        {
            ball.SM(0f);
        }
        public void MK()
        {
            if (ball.JM)
            {
                ball.RM(0f);
            }
        }

        // Privata

        private void OnBallThrown(CFE zzz)
        {
            var velocityOld = PAG.CB(zzz.AF);
            var positionOld = PAG.CB(zzz.CF);

            // deltaTime is the message's age in seconds: sent 120 ms before MZF.AB gives 0.12,
            // which scales gravity and the received values.
            var etherSent = clock.DB(zzz.ZE);
            var etherNow = MZF.AB;
            var deltaTime = (float)(etherNow - etherSent).TotalMilliseconds / 1000f;

            var velocityNow = new Vector3(positionOld.x, positionOld.y + (gravity * deltaTime), positionOld.z);
            var positionNow = new Vector3(velocityOld.x + positionOld.x * deltaTime, velocityOld.y + velocityNow.y * deltaTime, velocityOld.z + positionOld.z * deltaTime);
            ball.DM.CB = false;
            ball.DM.DB = true;
            ball.CM = positionNow;
            ball.DM.BB = velocityNow;

            // LP and SP keep the received values. OnStep reads both through .Value, so it needs an
            // earlier OnBallThrown.
            ball.LP = positionOld;
            ball.SP = velocityOld;
        }

        /// <summary>
        /// Passes a zero vector by ref to OGC.BB along with the stored and current values; the
        /// returned vector becomes DM.BB and the filled-in a becomes TP.
        /// </summary>
        private void OnStep()
        {
            var kf = new KD(.65f, .45f);

            Vector3 a = Vector3.zero;
            var b = OGC.BB(ref a, kf, PAG.CB(ball.SP.Value), PAG.CB(ball.CM), PAG.CB(ball.DM.BB), PAG.CB(ball.LP.Value));

            ball.DM.BB = PAG.CB(b);

            ball.RP = null;
            ball.TP = PAG.CB(a);
        }

        private void OnReset(BZD up)
        {
            ResetBall();
        }

        /// <summary>
        /// Puts the ball at (0, 3.5, 5) with DM.CB set, the flag OnBallThrown clears.
        /// </summary>
        private void ResetBall()
        {
            ball.SM(0f);

            ball.DM.CB = true;
            ball.CM = new Vector3(0f, 3.5f, 5f);
        }

        /// <summary>
        /// Detaches OnStep from view.IL so the view stops calling into this object.
        /// </summary>
        protected override void ZJ()
        {
            base.ZJ();

            view.IL -= OnStep;
        }
    }
    /// <summary>
    /// Player base over a WX record: most properties read or write data directly, so KB or NB
    /// writes change the shared record.
    /// </summary>
    public abstract class QDE : DY
    {
        private readonly WX data;

        private byte state;
        private EY owner;
        private TBB group;

        /// <summary>
        /// Registers itself with mc through ZB before MB is set, and starts with state 4.
        /// </summary>
        protected QDE(WX lc, VDE mc)
        {
            data = lc;

            mc.ZB(this);

            MB = mc;

            GB = 4;
        }

        public byte GB
        {
            get { return state; }
            private set { state = value; }
        }
        public ushort HB { get { return data.NB; } }
        public string IB { get { return data.OB; } }
        public RBB JB { get { return data.PB; } }
        public uint KB
        {
            get { return data.QB; }
            set { data.QB = value; }
        }
        public uint LB { get { return data.RB; } }
        public EY MB
        {
            get { return owner; }
            private set { owner = value; }
        }
        public ushort NB
        {
            get { return data.SB; }
            set { data.SB = value; }
        }
        public TBB OB
        {
            get { return group; }
            private set { group = value; }
        }
    }
    /// <summary>
    /// Local player whose SDE score ODE updates on hits and resets on misses and releases.
    /// </summary>
    public sealed class RDE : QDE
    {
        private SDE score;

        public RDE(WX lc, VDE mc) : base(lc, mc)
        {
            QB = new SDE();
        }

        public SDE QB
        {
            get { return score; }
            private set { score = value; }
        }
    }
    /// <summary>
    /// Score with a combo: each hit raises the combo and adds distance times the new combo, and EB
    /// resets the combo but keeps the total.
    /// </summary>
    public sealed class SDE
    {
        private byte combo;
        private uint total;

        public SDE()
        {
        }

        public byte CB
        {
            get { return combo; }
            private set { combo = value; }
        }
        public uint DB
        {
            get { return total; }
            private set { total = value; }
        }

        public void EB()
        {
            CB = 0;
        }

        /// <summary>
        /// With combo 2 and distance 3, the combo becomes 3 and the total rises by 9. The combo is
        /// cast to byte, so it wraps to 0 after 255.
        /// </summary>
        public void FB(byte distance)
        {
            CB = (byte)(CB + 1);
            DB = DB + (uint)distance * CB;
        }
    }
    /// <summary>
    /// Remote player whose UDE score ODE fills from the peer's EHE messages.
    /// </summary>
    public sealed class TDE : QDE
    {
        private UDE score;

        public TDE(WX lc, VDE mc)
            : base(lc, mc)
        {
            QB = new UDE();
        }

        public UDE QB
        {
            get { return score; }
            private set { score = value; }
        }
    }
}
