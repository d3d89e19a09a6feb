/*
 * Runs three pieces of on-screen UI: a four-bar strength monitor that blinks at the lowest level,
 * a timed clear panel whose flow is driven by a small state machine reacting to event-bus notices,
 * and a press button that forwards input only while enabled and shown. WEF samples its strength
 * delegate once every 90 GJ calls, maps the ratio to a level from 0 to 4, and touches bars and
 * blinker only when that level changes. AFF and HFF point at each other: AFF's constructor stores
 * itself in the controller's HB, and HFF's states call back into that panel through YEF. HFF
 * starts idle, and whether Open (JB) or the HLE notice comes first decides which path runs.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;
using UnityEngine;
using Material = UnityEngine.Material;

namespace A
{
    //############
    //
    // StrengthMonitor
    //
    //############

    public sealed class WEF : PN
    {
        //#####################
        //Field
        //######################

        private static uint counter;
        /// <summary>
        /// Four child objects named bar_1 to bar_4; index i holds bar_{i+1}, and UpdateBars treats
        /// them as filling from index 0 upward.
        /// </summary>
        private readonly QD[] bars;
        /// <summary>
        /// Used whole as a tween target by SJ and XJ, while HW and IW use only its BB component.
        /// </summary>
        private readonly QG hiddenPosition;
        /// <summary>
        /// IW adds this to hiddenPosition.BB; with the default 0 it targets the same value HW does.
        /// </summary>
        private readonly float raiseOffset;
        private readonly BatteryBlinker blinker;
        private readonly QD monitor;
        private readonly Func<float> strengthProvider;
        private readonly QG shownPosition;

        //現在の回数
        private int frameCount;

        //最後に目に見える形で更新した強度レベル
        private int? lastLevel;

        //可視化状態
        private bool isRaised;
        /// <summary>
        /// Set by SJ, XJ and the OnHidden callback of JW, cleared by KW and UJ; it guards SJ, XJ
        /// and UJ against running twice in a row.
        /// </summary>
        private bool isHidden;

        /// <summary>
        /// Builds the monitor object at shownPosition under parent and shares one material across
        /// every bar, the antenna and the empty child.
        /// </summary>
        public WEF(TC owner, QD parent, Func<float> strengthProvider, QG shownPosition, QG hiddenPosition, float raiseOffset = 0f) : base(owner)
        {
            this.strengthProvider = strengthProvider;
            this.shownPosition = shownPosition;
            this.hiddenPosition = hiddenPosition;
            this.raiseOffset = raiseOffset;
            this.monitor = global::Dalvitro.Unity.TTT.Runtime.UJ.BB<QD>(XQ.SO.BB.BB(QG.LB(shownPosition), null, null, BM.FB, "StrengthMonitor", parent, new Vector3((float)VG.BB(VG.BB(0.5f)), (float)WG.BB(WG.BB(0.5f)), 1f), true), owner);
            KK.KB(monitor, 180f);
            var material = global::Dalvitro.Unity.TTT.Runtime.UJ.BB<SM>(new TM(XQ.BP.BB, XQ.WQ.JB, null).RB(), owner);
            this.bars = new QD[4u];
            for (int i = 0; i < this.bars.Length; i++)
            {
                this.bars[i] = RK.HB(monitor, JK.BB("bar_{0}", i + 1));
                RK.DB(bars[i], material);
            }
            var divaceMeterOnMaterial = RK.DB(RK.HB(monitor, "antenna"), material);
            RK.DB(RK.HB(monitor, "empty"), material);
            // Built last, after RK.DB has run on the antenna, so the blinker records whatever
            // shared material the antenna then holds as the one StopBlink restores.
            this.blinker = new BatteryBlinker(this, divaceMeterOnMaterial);
        }

        /// <summary>
        /// Only acts when raised; isRaised is tracked separately from isHidden, so HW and IW work
        /// whether or not the monitor is hidden.
        /// </summary>
        public void HW()
        {
            if(!isRaised)
            {
                return;
            }
            isRaised = false;

            ZJ.JB(monitor, null, global::iTween.EaseType.linear, null, null, null, 0.5f, hiddenPosition.BB);
        }

        /// <summary>
        /// Pairs base.WN() here with base.ZN() in UJ, so each hide and show switches that base
        /// state once.
        /// </summary>
        public void SJ()
        {
            if (this.isHidden)
            {
                return;
            }
            base.WN();
            this.isHidden = true;
            ZJ.JB(monitor, null, global::iTween.EaseType.linear, null, null, QG.LB(hiddenPosition), 0.5f);
        }

        public void IW()
        {
            if (isRaised)
            {
                return;
            }
            isRaised = true;

            ZJ.JB(monitor, null, global::iTween.EaseType.linear, null, null, null, 0.5f, hiddenPosition.BB + raiseOffset);
        }

        /// <summary>
        /// Leaves isHidden untouched until the tween finishes and OnHidden sets it, so SJ or XJ
        /// called during the tween still run.
        /// </summary>
        public void JW(float time)
        {
            ZJ.XB(monitor, true);
            ZJ.EB(monitor, 1f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, new float?(time), null, OnHidden);
        }

        /// <summary>
        /// Unlike JW, clears isHidden at once and passes no completion callback.
        /// </summary>
        public void KW(float time)
        {
            isHidden = false;
            ZJ.XB(monitor, true);
            ZJ.EB(monitor, 0f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, new float?(time), null, null);
        }

        public void UJ()
        {
            if(!isHidden)
            {
                return;
            }
            base.ZN();
            isHidden = false;

            ZJ.XB(monitor, true);
            ZJ.JB(monitor, null, global::iTween.EaseType.linear, null, null, QG.LB(shownPosition), 0.5f);
        }

        public void XJ()
        {
            if (isHidden)
            {
                return;
            }
            isHidden = true;
            ZJ.JB(monitor, null, global::iTween.EaseType.linear, null, null, QG.LB(hiddenPosition), 0.5f);
        }

        /// <summary>
        /// frameCount is reset after each sample, so it cycles 1 to 90 and the provider is read on
        /// every 90th call only.
        /// </summary>
        protected override void GJ()
        {
            //毎フレームはイマイチ見にくいので再生感覚を開ける
            if ((++frameCount % 90) != 0)
            {
                return;
            }

            int i = ToLevel(this.strengthProvider.Invoke());

            // lastLevel starts null, so the first sampled level always differs and is applied.
            if (i != lastLevel)
            {
                ApplyLevel(i);
            }


            frameCount = 0;
        }


        /// <summary>
        /// Bands are half-open: 0.1 gives 0, 0.15 gives 1, 0.5 gives 2, 0.89 gives 3, and 0.9 or
        /// more gives 4; values below 0 give 0.
        /// </summary>
        private int ToLevel(float ratio)
        {
            if (ratio < 0.15f)
            {
                return 0;
            }
            if (ratio < 0.4f)
            {
                return 1;
            }
            if (ratio < 0.7f)
            {
                return 2;
            }
            if (ratio < 0.9f)
            {
                return 3;
            }
            return 4;
        }


        /// <summary>
        /// Walks from the last bar down; once i + 1 equals level, that bar and every lower one get
        /// LM(0f) and the ones above get KM(0f). For level 2: bars 3 and 2 get KM, bars 1 and 0 get
        /// LM. Level 0 never matches, so all four get KM; level 4 matches at once, so all get LM.
        /// </summary>
        private void UpdateBars(int level)
        {
            var found = false;
            for (int i = this.bars.Length - 1; 0 <= i; i--)
            {
                if ((i + 1) == level)
                {
                    found = true;
                }

                if (found)
                {
                    this.bars[i].LM(0f);
                }
                else
                {
                    this.bars[i].KM(0f);
                }
            }
        }

        /// <summary>
        /// Runs only on a level change, so StartBlink is called once per entry into level 0; any
        /// change to a nonzero level calls StopBlink, which puts the original material back.
        /// </summary>
        private void ApplyLevel(int level)
        {
            if(level == 0)
            {
                blinker.StartBlink();
            }
            else
            {
                blinker.StopBlink();
            }

            UpdateBars(level);
            lastLevel = level;
        }



        /// <summary>
        /// Completion callback passed to the tween in JW.
        /// </summary>
        void OnHidden()
        {
            isHidden = true;
        }

        //#############
        //
        // バッテリー画像の赤点滅
        //
        //#############

        private sealed class BatteryBlinker : PN
        {
            private readonly QD target;
            private readonly Material blinkMaterial;
            private readonly Material originalMaterial;
            
            //点滅周期カウント用(無限に増え続ける)
            private int frameCount;

            public BatteryBlinker(TC owner, QD target) : base(owner)
            {
                this.target = target;
                // Kept so StopBlink can restore the antenna's look exactly.
                this.originalMaterial = target.LL.renderer.sharedMaterial;
                this.blinkMaterial = new Material(XQ.BP.EB);
                // Copies the texture so only the color differs between the two materials.
                this.blinkMaterial.mainTexture = this.originalMaterial.mainTexture;
            }

            //バッテリー画像の赤点滅開始
            public void StartBlink()
            {
                // Material is swapped before base.WN() and restored after base.ZN() in StopBlink,
                // mirroring each other.
                this.target.LL.renderer.material = this.blinkMaterial;
                base.WN();
            }

            //バッテリー画像の赤点滅終了
            public void StopBlink()
            {
                base.ZN();
                this.target.LL.renderer.material = this.originalMaterial;
            }

            /// <summary>
            /// Integer division gives 0 for frames 0 to 29 (Color(1,0,0), red) and 1 for frames 30
            /// to 59 (white), a 60-frame cycle.
            /// </summary>
            protected override void GJ()
            {
                //点滅周期 原画計算用
                int alpha = (this.frameCount++) / 30 % 2;

                //濃淡     白　↔　赤
                this.blinkMaterial.SetColor("_Color", new Color(1f, alpha, alpha));
            }

        }

    }



    //#############
    //
    // クリア画面
    //
    //#############

    public sealed partial class AFF : XEF, IDisposable, YEF
    {

        //########
        // Field
        //#########
        private static readonly float slideDistance = (float)VG.BB(VG.BB(75f));

        /// <summary>
        /// Given to the timer at construction; resultTime is applied later by QB through
        /// PrepareTimer.
        /// </summary>
        private readonly int startTime;
        private readonly int resultTime;
        private readonly BFF controller;
        private readonly TEF timer;
        private readonly RND title;
        /// <summary>
        /// KB tweens the panel by -offsetX, the part of the wider panel shown first.
        /// </summary>
        private readonly float offsetX;
        private readonly float offsetY;
        private ASB countUp;
        private LND panel;


        //########
        // Method
        //#########

        private AFF(BFF controller, string titleText, int startTime, int resultTime, float x, float y, QD parent = null, float depth = 0f)
        {
            this.controller = controller;
            this.startTime = startTime;
            this.resultTime = resultTime;
            offsetX = x;
            offsetY = y;
            // Assigned before anything else, because HFF's states read this panel through HB.
            controller.HB = this;
            // The panel is slideDistance wider than x: the entry tween in KB slides x of it in,
            // and a later slide by slideDistance shows the rest.
            panel = new LND("TimedClearPanel", x + slideDistance, y, parent, depth);
            title = RND.LR("Title", titleText, XQ.AO.WN.HD, UG.CB(new UG(25f, 2f)), panel, 1f);
            title.KB(controller.JB);
            // controller.IB is handed to the timer, and it unsubscribes the controller and exits
            // its current state.
            timer = new TEF("Timer", startTime, null, controller.IB, 0f, null, null, new Vector3((float)VG.BB(VG.BB(0.35f)), (float)WG.BB(WG.BB(0.35f)), 1f));
        }


        //REF : クリア画面を作成
        public static XEF UB(string titleText, int startTime, int resultTime, float x, JBB eventBus, Action onOpened, Action onCompleted, Action onClosed, float y, QD parent = null, float depth = 0f)
        {
            // The controller subscribes to HLE as soon as it is built, before the panel exists.
            var controller = new HFF(eventBus, onOpened, onCompleted, onClosed);
            return new AFF(controller, titleText, startTime, resultTime, x, y, parent, depth);
        }


        /// <summary>
        /// Calls OB and LM(0f) on the panel, then runs the 0.4 s entry tween and calls onShown when
        /// it ends.
        /// </summary>
        public void KB(Action onShown = null)
        {
            panel.OB();
            panel.LM(0f);
            ZJ.FB(panel, null, global::iTween.EaseType.easeInOutQuad, true, null, null, 0.4f, -offsetX, null, null, global::iTween.LoopType.none, onShown);
        }

        /// <summary>
        /// Like MB, replaces the controller state with ClosedState, whose constructor calls SB on
        /// this panel, before the panel's own tween runs.
        /// </summary>
        public void LB()
        {
            controller.KB();
            panel.ZO(0f, 0.4f);
        }

        public void MB()
        {
            controller.KB();
            panel.NU(0f, 0.3f);
        }

        //REF : 破棄
        public void Dispose()
        {
            // countUp stays null unless QB has run.
            UJ.AB(countUp);
            UJ.AB(panel);
            UJ.AB(timer);
            UJ.AB(controller);
        }

        /// <summary>
        /// Forwards to the current controller state's Open.
        /// </summary>
        public void NB()
        {
            controller.JB();
        }

        /// <summary>
        /// Called from NotifiedState.Open when the notice arrived before the panel was opened.
        /// </summary>
        public void PB()
        {
            timer.UO();

            title.SB();
        }

        /// <summary>
        /// Called from NotifiedState's constructor. Panel and title slide by the same distance in
        /// opposite directions over 0.3 s, and the timer tween ends in OnTimerShown.
        /// </summary>
        public void QB()
        {
            PrepareTimer(resultTime);
            ZJ.FB(this.panel, null, global::iTween.EaseType.linear, true, null, null, 0.3f, -slideDistance);

            ZJ.FB(title, null, global::iTween.EaseType.linear, true, null, null, 0.3f, slideDistance);

            // Must be assigned before the timer tween starts, because OnTimerShown reads it.
            this.countUp = new ASB(title, 1000, 0.4f, 1f, 0.75f, 1f);

            timer.VT(0f);
            timer.BBB(1f, 0f);
            ZJ.EB(timer, 1f, 0.15f, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, new float?(0.2f), null, OnTimerShown);
        }

        /// <summary>
        /// Called when the notice published by OpenState finishes.
        /// </summary>
        public void RB()
        {
            timer.VT(0f);
        }

        /// <summary>
        /// Called from ClosedState's constructor; the null check covers a panel closed before QB
        /// created countUp.
        /// </summary>
        public void SB()
        {
            if (countUp != null)
            {
                countUp.LB();
            }
            title.SB();
            timer.UO();
            ZJ.XB(panel, true);
        }

        /// <summary>
        /// Called from OpenState.OnNotified.
        /// </summary>
        public void TB()
        {
            timer.UO();
        }

        private void PrepareTimer(int time)
        {
            timer.UT(time);
            // Sets the timer's UL to the panel and its QL to a fixed offset before the panel
            // slides.
            timer.UL = panel;
            timer.QL = UG.CB(new UG(60f, 49f));
        }

        private void HidePanel(Action onHidden)
        {
            panel.XO(0f, 0.3f, onHidden);
        }

        private void OnTimerShown()
        {
            AK.AB(countUp.KB());
        }

    }

    public sealed class HFF : BFF, IDisposable
    {
        /// <summary>
        /// Passed along with the HLE subscription and disposed in Dispose.
        /// </summary>
        private readonly VC subscriptions;
        private readonly JBB eventBus;
        private readonly Action onCompleted;
        private readonly Action onOpened;
        private readonly Action onClosed;
        private State state;
        private YEF panel;

        public HFF(JBB eventBus, Action onOpened, Action onCompleted, Action onClosed)
        {
            this.eventBus = eventBus;
            this.onOpened = onOpened;
            this.onCompleted = onCompleted;
            this.onClosed = onClosed;
            subscriptions = new VC();
            state = new IdleState(this);
            eventBus.QC<HLE>(OnNotice, subscriptions);
        }


        /// <summary>
        /// Written by AFF's constructor; the getter is private, so only the nested states read it.
        /// </summary>
        public YEF HB
        {
            private get
            {
                return panel;
            }
            set
            {
                panel = value;
            }
        }

        /// <summary>
        /// IdleState's Exit calls onClosed; OpenState and NotifiedState call BE on any notice they
        /// published, then onClosed; ClosedState does nothing.
        /// </summary>
        public void IB()
        {
            eventBus.WC<HLE>(OnNotice);
            state.Exit();
        }

        public void Dispose()
        {
            subscriptions.Dispose();
        }

        public void JB()
        {
            state.Open();
        }

        /// <summary>
        /// Replaces the state without calling Exit on the old one.
        /// </summary>
        public void KB()
        {
            state = new ClosedState(this);
        }

        /// <summary>
        /// Unsubscribes before forwarding, so a later HLE delivered through this handler does not
        /// reach the state again.
        /// </summary>
        private void OnNotice(HLE notice)
        {
            eventBus.WC<HLE>(OnNotice);
            state.OnNotified();
        }

        /// <summary>
        /// Idle moves to Open on Open and to Notified on a notice; neither Open nor Notified
        /// changes the state again, and only KB reaches Closed.
        /// </summary>
        private abstract class State
        {
            protected readonly HFF owner;

            protected State(HFF owner)
            {
                this.owner = owner;
            }

            public virtual void Exit()
            {
            }

            public virtual void Open()
            {
            }

            public virtual void OnNotified()
            {
            }
        }


        //表示前
        private sealed class IdleState : State
        {
            public IdleState(HFF owner) : base(owner)
            {
            }

            public override void Exit()
            {
                owner.onClosed();
            }

            public override void Open()
            {
                owner.state = new OpenState(owner);
            }

            public override void OnNotified()
            {
                owner.state = new NotifiedState(owner);
            }
        }


        private sealed class ClosedState : State
        {
            public ClosedState(HFF owner) : base(owner)
            {
                this.owner.HB.SB();
            }
        }


        //表示中
        private sealed class OpenState : State
        {
            /// <summary>
            /// Created in the constructor, so it is set for the whole life of this state.
            /// </summary>
            private readonly HLE notice;

            /// <summary>
            /// Calls onOpened, then OB on the panel, then publishes its own HLE with
            /// OnNoticeFinished already attached.
            /// </summary>
            public OpenState(HFF owner) : base(owner)
            {
                this.owner.onOpened();
                this.owner.HB.OB();
                notice = new HLE();
                notice.UD += OnNoticeFinished;
                this.owner.eventBus.OC<HLE>(notice);
            }

            public override void Exit()
            {
                if (notice != null)
                {
                    notice.BE();
                }
                owner.onClosed();
            }

            /// <summary>
            /// Completion here is reported when the notice arrives, not when the published one
            /// finishes.
            /// </summary>
            public override void OnNotified()
            {
                owner.HB.TB();
                owner.onCompleted();
            }

            private void OnNoticeFinished(XJF args)
            {
                owner.HB.RB();
            }
        }


        private sealed class NotifiedState : State
        {
            /// <summary>
            /// Stays null until Open runs, which Exit checks.
            /// </summary>
            private HLE notice;

            public NotifiedState(HFF owner) : base(owner)
            {
                this.owner.HB.QB();
            }

            public override void Exit()
            {
                if (notice != null)
                {
                    notice.BE();
                }
                owner.onClosed();
            }

            /// <summary>
            /// Mirrors OpenState's constructor but calls PB instead of OB and reports completion
            /// when its own notice finishes.
            /// </summary>
            public override void Open()
            {
                owner.onOpened();
                owner.HB.PB();
                notice = new HLE();
                notice.UD += OnNoticeFinished;
                owner.eventBus.OC<HLE>(notice);
            }

            private void OnNoticeFinished(XJF args)
            {
                owner.onCompleted();
            }
        }
    }


    public sealed class JFF : IFF, IDisposable
    {
        //########
        // Field
        //#########
        private readonly KV input;
        private readonly Action onPressed;
        private readonly YL hand;
        private readonly KI button;
        /// <summary>
        /// Set by IB and cleared by JB; HandlePress ignores presses unless this and HB are both
        /// true.
        /// </summary>
        private bool isShown;
        private bool isEnabled;

        //########
        // Method
        //#########
        private JFF(QD parent, Material handMaterial, KV input, Action onPressed)
        {
            this.input = input;
            this.onPressed = onPressed;
            this.button = new KI("TimeOutButton", null, UG.CB(new UG(-100f, 10f)), parent, null, 0f);
            this.hand = FDF.JB(this.button, OR.YC, handMaterial, null, null, "Hand", 2f, null, 1f);
            JI.JB(hand, HandlePress);
            this.HB = true;
        }


        public static JFF GB(QD parent, Material handMaterial, KV input, Action onPressed)
        {
            return new JFF(parent, handMaterial, input, onPressed);
        }


        public bool HB
        {
            private get
            {
                return this.isEnabled;
            }
            set
            {
                this.isEnabled = value;
            }
        }


        /// <summary>
        /// Does nothing while disabled; otherwise marks the button shown, runs a 0.5 s tween and
        /// passes HandlePress to input.DB.
        /// </summary>
        public void IB()
        {
            if (!this.HB)
            {
                return;
            }
            this.isShown = true;
            ZJ.XB(this.button, true);
            JI.QB(button, null, global::iTween.EaseType.easeInOutQuad, null, null, new float?(0.5f), new float?((float)WG.BB(WG.BB(10f))), null, null, global::iTween.LoopType.none, null, null);
            this.input.DB(new Action(this.HandlePress));
        }

        public void Dispose()
        {
            this.input.BB(new Action(this.HandlePress));
            UJ.AB(button);
        }

        /// <summary>
        /// Runs even when disabled or never shown, and clears isShown before the exit tween.
        /// </summary>
        public void JB()
        {
            input.CB(new Action(this.HandlePress));
            this.isShown = false;
            ZJ.XB(button, true);

            JI.QB(button, null, global::iTween.EaseType.linear, null, null, new float?(0.4f), new float?((float)(-(float)WG.BB(WG.BB(100f)))), null, null, global::iTween.LoopType.none, null, null);
        }

        /// <summary>
        /// Reached from the hand or from input; both checks must pass before ZJ.XB is called on the
        /// hand and onPressed runs.
        /// </summary>
        private void HandlePress()
        {
            if (!this.HB)
            {
                return;
            }
            if (!this.isShown)
            {
                return;
            }
            ZJ.XB(hand, true);
            this.onPressed();
        }
    }
}
