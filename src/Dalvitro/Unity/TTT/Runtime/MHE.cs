/*
 * Runs a small state machine for a simulator context. RHE holds the current MHE state and swaps it
 * through MB, which calls Out on the old state before In on the new one. RHE forwards its
 * per-frame Update, resume and suspend events, and three library completion events to whichever
 * state is current, and each state picks the next one. NHE waits on RHE's online timer before
 * moving to THE. THE either returns to NHE when HB.DC is positive or moves to the exit state SHE
 * once its own timer passes KB, and UHE covers the suspended period.
 */
using System.Diagnostics;
using Debug = UnityEngine.Debug;
using Dalvitro.Core;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Runtime;
using Lanrimex.Core;
using Lanrimex.Game.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// 模拟器状态基类
    /// </summary>
    public abstract class MHE
    {
        #region Fields
        protected readonly QHE Simulator;
        #endregion

        #region Constructor
        protected MHE(QHE m)
        {
            Simulator = m;
        }
        #endregion

        #region Methods
        // 输入状态机状态
        public virtual void InHand() 
        {
            Simulator.MB(new SHE(Simulator));
        }
        public void In()
        {
            OnIn();
        }

        // 离开状态机状态
        public virtual void OutHand()
        {
            Simulator.MB(new SHE(Simulator));
        }
        public void Out()
        {
            OnOut();
        }

        public virtual void Update() {}
        public virtual void RecoverHand() {}
        public virtual void SuspendHand() {}
        public virtual void OnSendLibraryFragmentComplete() {}
        public virtual void OnDeleteLibraryFragmentComplete() {}
        public virtual void OnRenameLibraryFragmentComplete()
        {
            Simulator.MB(new SHE(Simulator));
        }
        #endregion

        #region Virtuals
        protected virtual void OnIn() {}
        protected virtual void OnOut() {}
        #endregion
    }

    /// <summary>
    /// 模拟器状态 -- 离线状态
    /// </summary>
    public sealed class NHE : MHE
    {
        #region Constructor
        public NHE(QHE m) : base(m)
        {
        }
        #endregion

        #region Methods
        public override void Update()
        {
            // RHE advances this timer only on frames where HB.DC is above zero, and until it reads
            // 800 the state stays offline.
            if (Simulator.JB < 800) return;

            Simulator.MB(new THE(Simulator));
        }

        public override void SuspendHand()
        {
            // A suspend moves to the background state UHE, while a completed delete jumps straight
            // to THE without waiting for the timer.
            Simulator.MB(new UHE(Simulator));
        }

        public override void OnDeleteLibraryFragmentComplete()
        {
            Simulator.MB(new THE(Simulator));
        }
        #endregion
    }

    public sealed class OHE : XX, BBB, WX
    {
    }

    public sealed class PHE : XX, CBB, WX
    {
        /// <summary>
        /// TB is nullable, so an unset key reads as null rather than 0, while UB and VB default to
        /// 0.
        /// </summary>
        private byte? _key;

        public byte? TB
        {
            get { return _key; }
            set { _key = value; }
        }

        private byte _from;
        public byte UB
        {
            get { return _from; }
            set { _from = value; }
        }

        private byte _to;
        public byte VB
        {
            get { return _to; }
            set { _to = value; }
        }
    }

    /// <summary>
    /// 模拟器上下文
    /// </summary>
    public sealed class RHE : QHE, System.IDisposable
    {
        #region Properties
        public OCB HB
        {
            get { return _library; }
            private set { _library = value; }
        }

        public uint NB
        {
            // NB is KB offset by 1000: the setter stores TWF.EB's result minus 1000 and the getter
            // adds it back, so NB reads what EB returned while KB, the value THE compares against,
            // holds 1000 less.
            get { return KB + 1000u; }
            set { KB = TWF.EB(value, 1000u) - 1000u; }
        }

        public bool IB
        {
            get { return _isInUI; }
            private set { _isInUI = value; }
        }

        public int JB
        {
            // The timer is created once in the constructor and is not replaced on state changes,
            // unlike THE's per-entry timer.
            get { return _mOnlineTimer.CB; }
        }

        public uint KB
        {
            get { return _lifeTime; }
            private set { _lifeTime = value; }
        }

        #endregion

        #region Fields
        private readonly System.Action _action;
        private readonly HNE _mOnlineTimer;
        private readonly TC _subscriber;
        private MHE _mCurrentState;
        private OCB _library;
        private bool _isInUI;
        private uint _lifeTime;
        #endregion

        #region Constructor
        public RHE(OCB library, System.Action action)
        {
            _action = action;

            HB = library;

            _subscriber = new TC();
            _mOnlineTimer = new HNE();

            NB = 5000u;

            // The first state is set before any subscription or Update hook is registered, so
            // every forwarded call finds a non-null _mCurrentState.
            MB(new NHE(this));

            // Each subscription is registered with _subscriber, which Dispose disposes along with
            // unhooking Update.
            ZC.YC.WC<GS>(OnResume, _subscriber);
            ZC.YC.WC<HS>(OnSuspend, _subscriber);
            ZC.YC.KC += Update;
            library.QC<LKE>(OnSendLibraryFragmentComplete, _subscriber);
            library.QC<MKE>(OnDeleteLibraryFragmentComplete, _subscriber);
            library.QC<NKE>(OnRenameLibraryFragmentComplete, _subscriber);
        }
        #endregion

        #region Methods
        // 通知状态机
        public void OB()
        {
            // SHE does not override OutHand, so calling OB while already in SHE enters a new SHE
            // and runs its OnIn, including the action, again.
            _mCurrentState.OutHand();
        }

        // 由界面通知状态机
        public void LB()
        {
            _action();
        }

        // 由界面输入状态
        public void PB()
        {
            // SHE overrides InHand with a no-op, so PB does nothing once the exit state is
            // reached.
            _mCurrentState.InHand();
        }

        public void QB()
        {
            // While IB is true, THE does not time out into SHE.
            IB = true;
        }

        public void Dispose()
        {
            // The current state is exited, but no new state follows, so the field keeps the exited
            // state.
            _mCurrentState.Out();
            _subscriber.Dispose();
            ZC.YC.KC -= Update;
        }

        public void RB()
        {
            IB = false;
        }

        public void MB(MHE state)
        {
            // Null only on the first call, from the constructor.
            if (_mCurrentState != null)
                _mCurrentState.Out();

            _mCurrentState = state;
            // Out on the old state runs before In on the new one, so one state's OnOut always
            // precedes the next state's OnIn.
            _mCurrentState.In();
        }

        private void OnResume(GS e)
        {
            FL.IB("** Process Resumed");
            _mCurrentState.RecoverHand();
        }

        private void OnSuspend(HS e)
        {
            FL.IB("** Process Suspending");
            _mCurrentState.SuspendHand();
        }

        private void OnSendLibraryFragmentComplete(LKE e)
        {
            _mCurrentState.OnSendLibraryFragmentComplete();
        }

        private void OnDeleteLibraryFragmentComplete(MKE e)
        {
            _mCurrentState.OnDeleteLibraryFragmentComplete();
        }

        private void OnRenameLibraryFragmentComplete(NKE e)
        {
            _mCurrentState.OnRenameLibraryFragmentComplete();
        }

        private void Update()
        {
            // The timer is advanced before the state's Update, so NHE compares against this
            // frame's count.
            if (HB.DC > 0f)
                _mOnlineTimer.BB();
            _mCurrentState.Update();
        }
        #endregion
    }

    /// <summary>
    /// 模拟器状态 -- 退出状态
    /// </summary>
    public sealed class SHE : MHE
    {
        #region Constructor
        public SHE(QHE m)
            : base(m)
        {
        }
        #endregion

        #region Methods
        public override void InHand() {}

        /// <summary>
        /// With these no-ops, events arriving after exit do not enter a new SHE or run the action a
        /// second time.
        /// </summary>
        public override void OnRenameLibraryFragmentComplete() {}

        protected override void OnIn()
        {
            // LB invokes the action passed to RHE's constructor, and FZD is published after it.
            Simulator.LB();
            ZC.YC.OC<FZD>(new FZD());
        }
        #endregion
    }

    /// <summary>
    /// 模拟器状态 -- 在线状态
    /// </summary>
    public sealed class THE : MHE
    {
        #region Fields
        private HNE _mCurrent;
        #endregion

        #region Constructor
        public THE(QHE m) : base(m)
        {}
        #endregion

        #region Methods
        public override void Update()
        {
            // _mCurrent is new on every entry, so each visit to THE starts its own count, and
            // nothing is decided below 200.
            if (_mCurrent.CB < 200) return;

            // A positive HB.DC takes priority over the exit check and returns to NHE after
            // publishing AZD.
            if (Simulator.HB.DC > 0f)
            {
                ZC.YC.OC<AZD>(new AZD());
                Simulator.MB(new NHE(Simulator));
                return;
            }
            // 防止反复进入 退出状态
            if (Simulator.IB || _mCurrent.CB < Simulator.KB) return;

            Simulator.MB(new SHE(Simulator));
        }

        protected override void OnIn()
        {
            _mCurrent = new HNE();
            ZC.YC.OC<BZD>(new BZD());
        }
        #endregion
    }

    /// <summary>
    /// 模拟器状态 -- 后台状态
    /// </summary>
    public sealed class UHE : MHE
    {
        #region Constructor
        public UHE(QHE m)
            : base(m)
        {
        }
        #endregion

        #region Methods
        public override void RecoverHand()
        {
            // RHE routes LKE to the current state's OnSendLibraryFragmentComplete, which both UHE
            // and NHE leave as a no-op.
            Simulator.HB.OC<LKE>(new LKE());
            Simulator.HB.LC();
            Simulator.MB(new NHE(Simulator));
        }

        protected override void OnIn()
        {
            // UHE inherits the no-op OnDeleteLibraryFragmentComplete, so an MKE routed back
            // through RHE while UHE is current does not trigger NHE's jump to THE.
            Simulator.HB.OC<MKE>(new MKE());
            Simulator.HB.LC();
        }
        #endregion
    }
}
