/*
 * Match screen UI that owns a QOE scoreboard set, which most calls delegate to, plus player labels
 * and voice chat built in WK. It also turns map collider hits into the JK, KK, LK and MK events.
 * GK must run before OK or CL, since it assigns NK. WK must run before PK, DL or the multiplayer
 * results, which use the labels and voice chat without null checks. Results dialogs come from PZ;
 * the multiplayer ones come with a splash whose steps are chained with the dialog's show calls.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A
{
    public sealed class UOE : PN, FY, EY, IDisposable
    {
        /// <summary>
        /// IK is passed straight through to the scoreboards, so its handlers are stored on QOE
        /// rather than here.
        /// </summary>
        public event Action<int> IK { add { this.scoreboards.IK += value; } remove { this.scoreboards.IK -= value; } }
        public event Action JK { add { this.firstGlassHit += value; } remove { this.firstGlassHit -= value; } }
        public event Action KK { add { this.tableHit += value; } remove { this.tableHit -= value; } }
        public event Action LK { add { this.boundaryHit += value; } remove { this.boundaryHit -= value; } }
        public event Action MK { add { this.secondGlassHit += value; } remove { this.secondGlassHit -= value; } }
        
        private readonly HY game;
        private readonly PZ dialogs;
        private readonly CEF texts;

        private readonly QOE scoreboards;

        /// <summary>
        /// Starting each delegate as an empty lambda lets the On* handlers invoke it without
        /// checking for null.
        /// </summary>
        private System.Action firstGlassHit = () => { };
        private System.Action tableHit = () => { };
        private System.Action boundaryHit = () => { };
        private System.Action secondGlassHit = () => { };

        public GY NK { get; private set; }

        private WEF playerLabels;

        /// <summary>
        /// Voice chat itself
        /// </summary>
        private RW voiceChat;

        public UOE(HY game, PZ dialogs, CEF texts)
        {
            this.game = game;
            this.dialogs = dialogs;
            this.texts = texts;

            VOE scoreBoardSpawnData = new VOE();
            this.scoreboards = new QOE(this, game, scoreBoardSpawnData, texts);
        }

        public void AK()
        {
            BD.YC.HB();
        }
        public void OK(int amount, Action onComplete)
        {
            RND banner;
            banner = RND.LR("ExtraTime", "extra time", XQ.AO.WN.QC(90), default(QG?), null, 3, 1, YM.B);
            banner.EM = WNF.OB * 1.5f;
            banner.FM = (float)OG.BB(OG.BB(120f));

            ES.MB.GC().WB(0.3f);
            // Both NJ delays start when the slide-in finishes rather than one after another: NK.LB
            // gets the amount at 0.4 s and the slide-out starts at 1.6 s, after which onComplete
            // runs and the banner is disposed.
            ZJ.JB(banner, 0.3f, iTween.EaseType.easeOutQuad, default(bool?), null, default(Vector3?), 0.4f, WNF.OB / 2, default(float?), default(float?), null, iTween.LoopType.none, () =>
            {
                NJ.AB(0.4f).BB(() => this.NK.LB(0, amount));
                NJ.AB(1.6f).BB(() =>
                {
                    ZJ.JB(banner, default(float?), iTween.EaseType.easeInQuad, default(bool?), null, default(Vector3?), 0.4f, WNF.OB * -0.5f, default(float?), default(float?), null, iTween.LoopType.none, () =>
                    {
                        onComplete();
                        banner.Dispose();
                    }, null);
                });
            }, null);
        }
        public HZ PK(AAB match, string message, YW player, YW opponent, Action primary, Action secondary, Action tertiary)
        {
            this.scoreboards.VK();
            this.playerLabels.UJ();
            this.voiceChat.MN(0.3f);
            // A null message is replaced with an empty string before it reaches the scoreboards.
            return this.scoreboards.PK(match, message ?? "", player, opponent, primary, secondary, tertiary);
        }
        public void DL()
        {
            this.scoreboards.VV();
            this.playerLabels.SJ();
            // Counterpart of PK: scoreboards through VV, labels through SJ, voice chat through LN
            // with 0.5.
            this.voiceChat.LN(0.5f);
        }
        public void BK(Action callback)
        {
            GMD.IB();

            this.VK();

            // Unlike PK and DL, this path tolerates WK not having run yet.
            if(this.playerLabels != null)
                this.playerLabels.UJ();
            if(this.voiceChat != null)
                this.voiceChat.MN(0.3f);

            this.scoreboards.BK(callback);
        }
        public HZ CK(YW player, YW opponent, Action onClose)
        {
            this.AK();
            // All three dialog actions share onClose, so any choice ends the same way.
            HZ results = this.dialogs.CreateMatchResults(this.game.EL, player, opponent, FPE.HB(this.texts.MatchResults), onClose, onClose, onClose);
            results.WI(null);

            results.BB(this);
            return results;
        }
        public HZ RK(AAB match, YW player, YW opponent, uint playerScore, uint opponentScore, Action primary, Action secondary, Action tertiary)
        {
            XDE splash = new XDE(this.texts.MultiplayerMatchResultsSplash.FC.LB);
            HZ results = this.ShowMultiplayerResults(match, player, opponent, playerScore, opponentScore, primary, secondary, tertiary, splash);
            return results;
        }
        public HZ SK(AAB match, YW player, YW opponent, uint playerScore, uint opponentScore, Action primary, Action secondary, Action tertiary)
        {
            string str = this.texts.MultiplayerMatchResultsSplash.AB.LB;
            // The guest variant formats the splash text with player.IB; RK uses the fixed string.
            XDE splash = new XDE(Dalvitro.Unity.TTT.Runtime.JK.BB(str, player.IB));
            HZ results = this.ShowMultiplayerResults(match, player, opponent, playerScore, opponentScore, primary, secondary, tertiary, splash);
            return results;
        }
        public OY TK(BAB request)
        {
            OY dialog = this.dialogs.CreateEventSelectGuest(request);
            dialog.WI(null);
            return dialog;
        }
        public UZ UK(CAB request)
        {
            UZ dialog = this.dialogs.CreateEventSelectHost(request, true);
            dialog.LJ(request.QB.OB);
            dialog.WI(null);
            return dialog;
        }
        public void DK()
        {
            BD.YC.IB();
        }
        public void EK(DZ item, Action callback)
        {
            this.scoreboards.EK(item, callback);
        }
        public void FK(Action callback)
        {
            this.scoreboards.FK(callback);
        }
        public void VK()
        {
            this.scoreboards.VK();
        }
        public void GK(MDD map, bool flag, Action callback)
        {
            // NK is rebuilt for each map and is used later by OK and CL.
            this.NK = UJ.BB<QFE>(QFE.TB(map), this);
            this.scoreboards.GK(map, flag, callback);
            YED.XC.KD();

            this.SetUpGlassColliders(map);
        }
        public YB HK(DZ item, Action callback)
        {
            return this.scoreboards.HK(item, callback);
        }
        public void WK()
        {
            this.scoreboards.WK();
            // The labels get GetMatchValue as a callback, so they can read the current value on
            // demand instead of a copy taken now.
            this.playerLabels = new WEF(this, null, this.GetMatchValue, new QG(WNF.OB - (float)VG.BB(VG.BB(90f)), -(float)WG.BB(WG.BB(70f))), new QG(WNF.OB - (float)VG.BB(VG.BB(90f)), (float)WG.BB(WG.BB(61f))), 0f);
            this.voiceChat = OD.DB<OZ>().TempWidgets.CreateVoiceChat(null, this.game.EL.SB);
            this.voiceChat.VL = QG.LB(new QG(WNF.OB - (float)VG.BB(VG.BB(214f)), (float)WG.BB(WG.BB(10f))));
            ZJ.VB(this.voiceChat, 0, true);
        }
        public void XK(uint left, uint right, float amount)
        {
            int direction = 0;
            // Comparing instead of subtracting keeps the unsigned scores from wrapping. For
            // example, left 5, right 3 and amount 2 give 2; left 1 and right 4 give -2; a tie
            // gives 0.
            if(left > right)
                direction = 1;
            else if(left < right)
                direction = -1;
            float offset = direction * amount;

            SND.JB(offset);
        }
        public void YK()
        {
            SND.KB(0.4f);
        }
        public void ZK(Action callback)
        {
            this.DK();
            
            this.scoreboards.ZK(callback);
        }
        public void AL()
        {
            this.scoreboards.AL();
        }
        public void BL(Action callback)
        {
            this.AK();

            UKD.AB(ZMC.B, callback, 1.1f);
        }
        public void CL(Action callback)
        {
            this.AK();

            
            ES.MB.EE().WB(0);
            this.NK.SB(0);
            this.scoreboards.VK();

            var timesUp = RND.LR("TimesUp", "time's up!", XQ.AO.WN.QC(90), null, null, 3, 0, YM.B);
                                 
            timesUp.EM = WNF.OB / 2;
            timesUp.FM = (float)OG.BB(OG.BB(120f));
            ZJ.EB(timesUp, 1, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, .3f, null, null);
            // The callback fires 1.3 s after the banner starts, independent of the slide-out
            // tween, which only disposes the banner once it finishes.
            NJ.AB(1.3f).BB(callback);
            ZJ.JB(timesUp, 1.8f, iTween.EaseType.easeOutQuad, default(bool?), null, default(Vector3?), 0.4f, WNF.OB * -0.5f, default(float?), default(float?), null, iTween.LoopType.none,
                () =>
                {
                    timesUp.Dispose();
                }, null);
        }
        private HZ ShowMultiplayerResults(AAB match, YW player, YW opponent, uint playerScore, uint opponentScore, Action primary, Action secondary, Action tertiary, XDE splash)
        {
            this.playerLabels.UJ();
            this.voiceChat.MN(0.3f);
            this.AK();

            HZ results = this.dialogs.CreateMatchResults(match, player, opponent, KCE.HB(playerScore, opponentScore), primary, secondary, tertiary);

            splash.GB();
            // The chain waits 0.1 s, runs splash EB and results.VI, waits 0.1 s, runs splash IB,
            // waits 1.2 s, calls the scoreboards' TV(0.9, 0) and results.UI, and ends with splash
            // FB.
            MC.CB(0.1f).GB(splash.EB).GB(() => results.VI(null)).HB(0.1f).DB(splash.IB).HB(1.2f).GB(() =>
            {
                this.scoreboards.TV(0.9f, 0);
                results.UI(null);
            }).GB(splash.FB).FB(null);
            return results;
        }
        protected override void EJ()
        {
            // Only the voice chat is released here; the scoreboards and labels are not touched by
            // this override.
            UJ.AB(this.voiceChat);
        }
        private void SetUpGlassColliders(MDD map)
        {
            var colliders = YED.FC(map, "Colliders");
            Dalvitro.Unity.TTT.Runtime.RK.HB(colliders, "Scorer").JM(0);
            Dalvitro.Unity.TTT.Runtime.RK.HB(colliders, "Table/NetDivide").JM(0);
            var netBody = Dalvitro.Unity.TTT.Runtime.RK.HB(colliders, "Table/Net").LL.GetComponent<Rigidbody>();
            if(netBody != null)
                UnityEngine.Object.Destroy(netBody);
            var farSide = Dalvitro.Unity.TTT.Runtime.RK.HB(colliders, "Table/FarSide");
            // Cloning FarSide gives the glass the same components and collider; the cast to
            // BoxCollider below throws if that collider is another kind.
            var firstGlass = new MN((GameObject)UnityEngine.Object.Instantiate(farSide.LL));
            firstGlass.TL = "P1Glass";
            firstGlass.LL.transform.parent = farSide.LL.transform.parent;
            Dalvitro.Unity.TTT.Runtime.KK.QB(firstGlass, 270);
            firstGlass.VL = new Vector3(0, 1.833f, 2.638f);
            firstGlass.PL = BNC.OB;
            var glassCollider = (BoxCollider)firstGlass.LL.collider;
            glassCollider.size = new Vector3(5.57f, 1, 4.5f);
            glassCollider.center = new Vector3(0, 2.02f, 2.25f);

            // Cloning the first glass carries over its collider size and center, so only its z
            // position (-2.638, mirroring 2.638), rotation and PL are set.
            var secondGlass = new MN((GameObject)UnityEngine.Object.Instantiate(firstGlass.LL));
            secondGlass.TL = "P2Glass";
            secondGlass.LL.transform.parent = farSide.LL.transform.parent;
            secondGlass.BM = -2.638f;
            Dalvitro.Unity.TTT.Runtime.KK.JB(secondGlass, 180);
            secondGlass.PL = BNC.QB;

            // Each glass raises its own event, and BNC.NB or BNC.PB is passed along with its
            // handler.
            firstGlass.IM<VDE>().WJ(BNC.NB, this.OnFirstGlassHit);
            secondGlass.IM<VDE>().WJ(BNC.PB, this.OnSecondGlassHit);

            LLD.KLD.JLD.LB.IM<JDD>().WJ(this.OnTableHit, true);

            
            // All five JLD nodes share one boundary handler, so LK cannot tell which of them was
            // hit.
            foreach(QD node in new QD[]
                {
                    LLD.KLD.JLD.HB,
                    LLD.KLD.JLD.SB,
                    LLD.KLD.JLD.TB,
                    LLD.KLD.JLD.UB,
                    LLD.KLD.JLD.VB
                })
            {
                IDD trigger = node.IM<IDD>();
                trigger.WJ(this.OnBoundaryHit, false);
            }
        }
        private float GetMatchValue()
        {
            // This is read on every call, so callers see the current value.
            return this.game.EL.OB.DC;
        }
        
        private void OnFirstGlassHit()
        {
            this.firstGlassHit();
        }
        
        private void OnSecondGlassHit()
        {
            this.secondGlassHit();
        }
        
        private void OnTableHit(FJD source, KHD hit)
        {
            this.tableHit();
        }
        
        private void OnBoundaryHit(FJD source, KHD hit)
        {
            this.boundaryHit();
        }
    }
}
