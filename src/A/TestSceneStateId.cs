/*
 * Defines test-scene states built on GME, KNE, YNE, ZNE and BOE, a lobby view (SQE) that animates
 * an instruction text, a matchmaking card and a "vs" label and routes dialog requests through one
 * IQE, an id picker (GSE), and a small state machine. In the state machine, MSE holds the current
 * HSE and swaps it in EB: it calls LB on the outgoing state, then KB on the incoming one. Each HSE
 * subclass moves on by calling SB, which hands a newly built state to MSE.EB. Most test states do
 * their work in an overridden DD and clean up in ED by passing each stored handle to UJ.AB.
 */
using System;
using System.Linq;
using Dalvitro.Unity.TTT.Runtime;

namespace A { 
    /// <summary>
    /// IC and RC are a mirrored pair: IC sets EB.KC.SE and calls HC.VD then BD, while RC sets
    /// EB.IC.SE and calls HC.WD then ZC.
    /// </summary>
    public sealed class OOE : GME {
        /// <summary>
        /// Settable from outside but readable only here. DD passes it unchanged to HD.YB, so a null
        /// value reaches that call as null.
        /// </summary>
        public string RE { private get; set; }
        public OOE(FOE play, GOE testEntry) : base (play, testEntry){}
        public override void IC() {
            EB.KC.SE = true;
            EB.HC.VD();
            EB.BD();
        }
        
        public override void RC() {
            EB.IC.SE = true;
            EB.HC.WD();
            EB.ZC();
        }
        /// <summary>
        /// The account is read once, before the chain is built. The lambda hands its finished
        /// callback to HD.YB together with RE and the account, so that step's completion is
        /// signalled through HD.YB rather than by returning. The GB step then passes a new OZD to
        /// ID.
        /// </summary>
        protected override void DD() {
            var account = FB.FB();
            MC.EB(finished => HD.YB(RE, account, BB.PB, finished)).GB(()=> ID(new OZD())).FB();
        }
    }
    
    public sealed class POE : KNE {
        
        /// <summary>
        /// A null value is turned into an empty string in FD before it reaches HD.WB.
        /// </summary>
        public string TE { private get; set; }
        /// <summary>
        /// Kept in a field so that ED can pass the same handle to UJ.AB.
        /// </summary>
        private TY joinRequest;
        public POE(FOE play, GOE testEntry) : base(play, testEntry){}
        protected override void FD() {
            joinRequest = HD.WB(TE??"", BB.SB, BB.TB, SD, ND, RD);
        }

        protected override void DD() {
            // RGB.OGB.CGB.EB runs before the base DD, and ID(new SCB()) runs only after the base
            // DD returns.
            RGB.OGB.CGB.EB();
            base.DD();
            ID(new SCB());
        }

        protected override void ED() {
            UJ.AB(joinRequest);
        }
    }
    
    public sealed class SOE : GME {

        private YB matchupRequest;
        private YB confirmRequest;
        private UC readyPrompt;
        
        public SOE(FOE play, GOE testEntry) : base(play, testEntry){}
        /// <summary>
        /// Passed to HD.KC in DD as a callback. It opens a PEE prompt with 10, OnReady and
        /// OnDeclined, and stores the handle so that ED can release it.
        /// </summary>
        private void ShowReadyPrompt() {
            readyPrompt = DB.VC<PEE>(new PEE(), 10, OnReady, OnDeclined, false);
        }
        
        private void OnReady()
        {
            // Confirm receives the chain's finished callback and hands it to HD.MC, so OnConfirmed
            // is reached through the GB step after that call finishes.
            MC.EB(Confirm).GB(OnConfirmed).FB();
        }

        protected override void ED() {

            // All four handles go to UJ.AB, including those whose steps may never have run.
            // matchup is passed last, after the requests that were created from it.
            UJ.AB(matchupRequest);
            UJ.AB(readyPrompt);
            UJ.AB(confirmRequest);
            UJ.AB(matchup);
        }

        protected override void DD()
        {
            // The matchup must exist before HD.KC and Confirm use it. The same BB.SB and BB.TB
            // pair is also passed to HD.WB in POE.
            matchup = OD.DB<AZ>().Multiplayer.CreateMatchup(BB.SB, BB.TB);
            matchupRequest = HD.KC(matchup, BB.VB, ShowReadyPrompt);
        }

        private void OnDeclined() {
            EB.VC();
        }
    
        private NY matchup;
        private void OnConfirmed()
        {
            EB.DD();
        }
        private void Confirm(Action finished)
        {
            // Stored so that ED can release the request. FB.GB() is read at confirm time, not when
            // the matchup is created.
            confirmRequest = HD.MC(matchup, FB.GB(), finished);

        }
    }
    
    public sealed class TOE : YNE {
        public TOE(FOE play, GOE testEntry) : base(play, testEntry){}

        /// <summary>
        /// EC calls ID before the base handler. VC and WC call the base handler first and then ID.
        /// </summary>
        public override void EC()
        {
            ID(new ZYD());
            base.EC();
        }

        public override void VC()
        {
            base.VC();
            ID(new TCB());
        }

        public override void WC()
        {
            base.WC();
            ID(new RZD());
        }
    }

    public sealed class YOE : ZNE {
        public YOE(FOE play, GOE testEntry) : base(play, testEntry){}
        
        protected override void DD()
        {
            base.DD();
            // Sends a DJE and registers OnResponse for an RIE reply. 5 and EB.VC are passed to EB
            // before LB is called.
            DB.JC(new DJE()).CB<RIE>(OnResponse).EB(5, EB.VC).LB();
        }

        /// <summary>
        /// The reply object is ignored: any RIE leads straight to HE.
        /// </summary>
        private void OnResponse(RIE obj)
        {
            HE();
        }
    }
    
    public sealed class ZOE : BOE {
        public ZOE(FOE play, GOE testEntry) : base(play, testEntry){}
        
        protected override void DD()
        {
            base.DD();
            // Same pattern as YOE, but it sends a GJE, waits for an AJE and then calls OE.
            DB.JC(new GJE()).CB<AJE>(OnResponse).EB(5, EB.VC).LB();
        }

        private void OnResponse(AJE obj)
        {
            OE();
        }
    }

    public sealed class APE : GME {
        public APE(FOE play, GOE testEntry) : base (play, testEntry){}
        public override void IC() {
            EB.KC.SE = true;
            EB.HC.VD();
            EB.BD();
        }
    
        public override void RC() {
            EB.IC.SE = true;
            EB.HC.WD();
            EB.ZC();
        }

        /// <summary>
        /// DB.HC(5000) is called before a new PZD is passed to ID.
        /// </summary>
        protected override void DD()
        {
            DB.HC(5000);
            ID(new PZD());
        }
    }
    
    /// <summary>
    /// Only shows or hides things when the state flow calls its public methods. Built objects are
    /// created in DK and released in CK.
    /// </summary>
    public sealed class SQE : VME<LQE>, VX, UX, MQE, CW, UV {
        private readonly MKD dropPanel;
        private readonly WY instructionText;
        private readonly UWE firebaseManager;
        private readonly TQE config;
        private IQE dialogs;
        private QD lobbyRoot;
        private SM materials;
        private LZE matchMakingCard;
        private WY battleText;
        private YL versusLabel;
        private QG center;
        public SQE(TQE config, LQE fsmConfig, WY instructionText, MKD dropPanel, UWE unityFirebaseManager) : base(fsmConfig)
        {
            this.config = config;
            this.instructionText = instructionText;
            this.dropPanel = dropPanel;
            firebaseManager = unityFirebaseManager;
            // Registers this view on the config after the base constructor has received it.
            fsmConfig.YC = this;
        }

        /// <summary>
        /// Both tweens use easeOutQuad and 0.4. time goes only to ZJ.SB, while value and onComplete
        /// go only to JI.QB, so a completion callback runs when the second tween ends.
        /// </summary>
        private static void Slide(TD text, float value, float time, Action onComplete=null)
        {
            ZJ.SB(text, null, iTween.EaseType.easeOutQuad, null, iTween.LoopType.none, 0.4f, null, null, null, time, null);
            JI.QB(text, null, iTween.EaseType.easeOutQuad, true, null, 0.4f, value, null, null, iTween.LoopType.none, onComplete, null);
        }

        public void AJ(Action onBattleHasStarted = null)
        {
            dialogs.DB(onBattleHasStarted);
        }

        /// <summary>
        /// Moves everything back out: the instruction text goes to -QLF.OB and the card to QLF.OB *
        /// 2, which is the card's starting x in CreateLobby. terminalPhaseDone is called when the
        /// card's slide completes.
        /// </summary>
        public void FK(Action terminalPhaseDone)
        {
            XI();
            
            matchMakingCard.LZ.EB();
            Slide(instructionText, -QLF.OB, 0 );
            Slide(matchMakingCard, QLF.OB * 2, 0, terminalPhaseDone);
            JI.QB(versusLabel, null, iTween.EaseType.easeInQuad, null, null, 0.3f, null, -QLF.NB, null, iTween.LoopType.none, null, null);
            ES.MB.FD().WB(0);
        }

        /// <summary>
        /// Dialog methods that call dropPanel.MB pass their callbacks straight to dialogs. The
        /// methods that call XI instead (JK, TJ, UJ) route the callback through dialogs.DB.
        /// </summary>
        public void GK()
        {
            dropPanel.MB();
            dialogs.EB();
        }

        public void HK()
        {
            dropPanel.OB();
        }

        public void IK(Action ok)
        {
            dropPanel.MB();
            dialogs.FB(ok);
        }

        public void PJ(string message, Action error)
        {
            dropPanel.MB();
            dialogs.GB(message, error);
        }

        public void JK(Action cancelCallback)
        {
            XI();
            dialogs.HB(()=>dialogs.DB(cancelCallback));
        }

        public void TJ(string message, Action ok, Action cancel)
        {
            XI();
            // Only the ok path calls YI, and it does so before ok. The cancel path goes through
            // dialogs.DB.
            dialogs.IB(message, ()=>
            {
                YI();
                ok();
            }, ()=>dialogs.DB(cancel));
        }

        public void UJ(string message, Action callback)
        {
            XI();
            dialogs.JB(message, ()=>dialogs.DB(callback));
        }

        public void KK(string message, Action ok, Action cancel)
        {
            dropPanel.MB();
            dialogs.KB(message, ok, cancel);
        }

        public void LK(string s, Action callback)
        {
            dropPanel.MB();
            dialogs.LB(s, callback);
        }

        public void WJ(string s, Action callback)
        {
            dropPanel.MB();
            dialogs.MB(s, callback);
        }

        public void MK(string s, Action callback)
        {
            dropPanel.MB();
            dialogs.NB(s, callback);
        }

        public void NK()
        {
            matchMakingCard.SU();
        }

        public void OK(string s, Action callback)
        {
            dropPanel.MB();
            dialogs.OB(s, callback);
        }
        /// <summary>
        /// Slides the text and the card in toward center.BB from opposite sides, then fades in the
        /// "vs" label. startTestCallback runs only when that label tween completes, after PC.ZC and
        /// YI.
        /// </summary>
        protected override void BK(Action startTestCallback)
        {
            dropPanel.NB(PC.EE);
            matchMakingCard.LZ.DB();
            instructionText.HN.GB();
            Slide(instructionText, center.BB - (float)VG.BB(VG.BB(152f)), -5, null);
            Slide(matchMakingCard, center.BB + (float)VG.BB(VG.BB(220f)), 5, null);
            ZJ.EB(versusLabel, 1f, 0.3f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.1f, null, ()=>
            {
                PC.ZC();
                YI();
                startTestCallback();
            });
            ES.MB.KB().WB(0.1f);
            YKD.KB(firebaseManager.GB.LB, null);
        }

        /// <summary>
        /// Releases what DK built: config, lobbyRoot and dialogs go to UJ.AB, and materials goes
        /// back through PM.AB&lt;SM&gt;.
        /// </summary>
        protected override  void CK()
        {
            dropPanel.JB();
            Dalvitro.Unity.TTT.Runtime.UJ.AB(config);
            Dalvitro.Unity.TTT.Runtime.UJ.AB(lobbyRoot);
            Dalvitro.Unity.TTT.Runtime.UJ.AB(dialogs);
            PM.AB<SM>(materials);
        }

        /// <summary>
        /// Order matters here. materials must exist before versusLabel reads materials.VB. center
        /// must exist before the label, the instruction position and CreateLobby use it. lobbyRoot
        /// must exist before CreateLobby parents the card to it.
        /// </summary>
        protected override void DK()
        {
            materials = new TM(XQ.EP.BB, XQ.WQ.QP.JD).RB();
            lobbyRoot = new KI("Lobby", null, null, null, null, RI + 1f);
            center = new QG(QLF.OB / 2f - (float)VG.BB(VG.BB(45f)), QLF.NB / 2f - (float)WG.BB(WG.BB(50f)));
            versusLabel = ZAF.JB(lobbyRoot, JR.FB, materials.VB, center, null, "vs", 11f, null, 0f);
            instructionText.KL = new UnityEngine.Vector3(-QLF.OB, center.CB + (float)WG.BB(WG.BB(45f)), 5f);
            Dalvitro.Unity.TTT.Runtime.KK.LB(instructionText, 0.8f, 0.8f, 1);
            Dalvitro.Unity.TTT.Runtime.KK.SB(instructionText, -90);
            instructionText.HN.KB();
            
            matchMakingCard = CreateLobby();
            dialogs = new IQE(firebaseManager);
        }

        /// <summary>
        /// Mirrors FK but slides battleText instead of the card. PlayTransitionSound runs when the
        /// label tween completes.
        /// </summary>
        private void HideMatchup(Action onHidden)
        {
            XI();
            Slide(instructionText, -QLF.OB, 0);
            Slide(battleText, QLF.OB * 2, 0, onHidden);
            JI.QB(versusLabel, null, iTween.EaseType.easeInQuad, null, null, 0.3f, null, -QLF.NB, null, iTween.LoopType.none, PlayTransitionSound, null);
        }

        private LZE CreateLobby()
        {
            // Placed at x = QLF.OB * 2 and rotated 90 degrees, while the instruction text is
            // rotated -90. BK then slides the card to center.BB plus a scaled offset.
            LZE lobby = LZE.RQ(PC.FE, config.DB, "MatchMakingCard", new QG(QLF.OB * 2, center.CB + (float)WG.BB(WG.BB(45f))), lobbyRoot, 0f);
            Dalvitro.Unity.TTT.Runtime.KK.LB(lobby, 0.8f, 0.8f, 1);
            Dalvitro.Unity.TTT.Runtime.KK.SB(lobby, 90);
            return lobby;
        }
        
        private static void PlayTransitionSound()
        {
            ES.MB.FD().WB(timeOut: 0);
        }
        private WY CreateCard(GYB opponent, QG pos, HYB op, float rotation)
        {
            var x = SZE.RQ(op, $"{op.LB} Card ", pos, lobbyRoot, 6, opponent);
            Dalvitro.Unity.TTT.Runtime.KK.LB(x, 0.8f, 0.8f, 1);
            Dalvitro.Unity.TTT.Runtime.KK.SB(x, rotation);
            return x;
        }
        /// <summary>
        /// dialogs.Dispose is handed to dialogs.DB as its callback. next is called only when the
        /// card's final ZJ.EB tween completes.
        /// </summary>
        private void ShowBattle(Action next)
        {
            dialogs.DB(dialogs.Dispose);
            instructionText.HN.GB();
            battleText.HN.HB();
            
            Slide(battleText, center.BB + (float)WG.BB(WG.BB(220f)), 5, null);
            ES.MB.YC().WB(0);
            matchMakingCard.MZ();
            ZJ.EB(matchMakingCard, 0.3f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, next);
        }
    }

    /// <summary>
    /// Holds two fixed ids that LB alternates between, and a pool of candidate ids that KB draws
    /// from without repeating the previous draw.
    /// </summary>
    public sealed class GSE {
        private readonly ushort firstId;
        private readonly ushort[] candidateIds;
        private readonly ushort secondId;
        private ushort currentId;
        private ushort lastPickedId;
        private bool assignsFirst;
        private YH excludedEntry;
        public GSE(BAB session, ushort excluded1, ushort excluded2, bool assignFirst)
        {
            // Keeps entries whose IB is nonzero and not excluded2. excluded1 is not filtered, so
            // it can still be drawn by KB.
            System.Func<AAB, bool> predicate   = l => l.IB != 0 && l.IB != excluded2;
            this.firstId = excluded1;
            this.secondId = excluded2;
            currentId = excluded1;
            candidateIds = session.IB().Where(predicate).Select(i=>i.IB).ToArray();
            JB = LLE.AB(excluded2);
            IB = assignFirst;
        }
        public bool IB
        {
            get => assignsFirst;
            private set => assignsFirst = value;
        }
        public YH JB
        {
            get => excludedEntry;
            private set => excludedEntry = value;
        }

        /// <summary>
        /// Tries up to 1000 draws from candidateIds and stops at the first one that differs from
        /// lastPickedId. lastPickedId starts at 0, which the filter keeps out of the pool. If every
        /// draw repeats the last id, as with a single candidate after its first pick, the old id is
        /// returned again.
        /// </summary>
        public YH KB()
        {
            for(var i = 0; i++ < 1000;)
            {
                var current = BK.BB(candidateIds);
                if (lastPickedId == current) continue;
                lastPickedId = current;
                break;
            }
            return LLE.AB(lastPickedId);
        }

        /// <summary>
        /// Toggles between the two ids, starting from firstId. With firstId = 3 and secondId = 7,
        /// calls return 7, 3, 7, and so on. If both ids are equal, it always returns that id.
        /// </summary>
        public ushort LB()
        {
            return currentId = currentId == firstId ? secondId : firstId;
        }
    }

    /// <summary>
    /// Every hook is an empty virtual method, so a subclass overrides only the events it handles.
    /// MSE.EB calls KB on entry and LB on exit.
    /// </summary>
    public abstract class HSE
    {
        protected readonly MSE AB;
        protected readonly TC BB;
        protected readonly UAB CB;
        protected readonly MZ DB;
        protected readonly ERE EB;

        protected HSE(MSE context)
        {
            this.AB = context;
            this.BB = context.CB.GD;
            this.EB = context.CB.YC;
            DB = context.CB.HE;
            // CB is read from DB, so DB has to be assigned first.
            CB = DB.LB;
        }
        public virtual void JB()
        {
              
        }

        public virtual void KB()
        {
              
        }

        public virtual void LB()
        {
              
        }

        public virtual void MB()
        {
              
        }

        public virtual void NB()
        {
              
        }

        public virtual void OB()
        {
              
        }

        public virtual void PB()
        {
              
        }

        public virtual void QB()
        {
              
        }
        public virtual void RB()
        {
              
        }
        /// <summary>
        /// Delegates to the shared MSE. Once it returns, this state has already received LB.
        /// </summary>
        protected void SB(HSE state)
        {
            AB.EB(state);
        }
    }

    public sealed class ISE : HSE
    {
        private UC prompt;
        public ISE(MSE context) : base(context)
        {
            
        }

        public override void KB()
        {
            // Stored so that LB can release the prompt when the state is left, whichever way it
            // ends.
            prompt = CB.VC<PHE>(new PHE(),5, OnAccepted, OnDeclined, false);
        }

        public override void LB()
        {
            UJ.AB(prompt);
        }

        public override void MB()
        {
            SB(new NSE(AB, new KSE(AB)));
        }

        private void OnAccepted()
        {
            // AB.CB.YC.WK is called before QSE is entered.
            AB.CB.YC.WK();
            SB(new QSE(AB));
        }

        private void OnDeclined()
        {
            // On decline, CB.GC runs before the same NSE-wrapping-KSE transition that MB uses. The
            // inner KSE is only constructed here, not entered.
            CB.GC();
            SB(new NSE(AB, new KSE(AB)));
        }
    }

    public sealed class KSE : HSE
    {
        public KSE(MSE context) : base(context)
        {
            
        }

        public override void KB()
        {
            // Entering this state immediately calls IF on the MSE's context. No transition follows
            // here.
            ExitSession();
        }

        private void ExitSession()
        {
            AB.CB.IF();
        }
    }

    public sealed class LSE : HSE
    {
        /// <summary>
        /// Chosen in KB, which MSE.EB calls on entry. JB then runs whichever action was chosen
        /// last, and MB replaces it with Abort.
        /// </summary>
        private Action pendingAction;

        public LSE(MSE context) : base(context)
        {
            
        }

        public override void JB()
        {
            pendingAction();
        }

        public override void KB()
        {
            // CB.HC(15000) runs before CB.CC is tested. When CC is true, JB opens the ISE prompt.
            // Otherwise it goes to KSE.
            CB.HC(15000);
            if (CB.CC)
            {
                pendingAction = OpenPrompt;
            }
            else
            {   
                pendingAction = Proceed;
            }
        }

        public override void MB()
        {
            pendingAction = Abort;
        }

        private void OpenPrompt()
        {
           SB(new ISE(AB));
        }

        private void Proceed()
        {
            SB(new KSE(AB));
        }

        private void Abort()
        {
            SB(new NSE(AB, new KSE(AB)));
        }
    }

    public sealed class MSE
    {
        private JVE AB;
        private HSE BB;

        /// <summary>
        /// CB has to be set before the LSE is built, because the HSE constructor reads
        /// context.CB.GD, YC and HE.
        /// </summary>
        public MSE(JVE context)
        {
            CB = context;
            EB(new LSE(this));
        }
        
        public JVE CB
        {
            get => AB;
            private set => AB = value;
        }

        public HSE DB
        {
            get => BB;
            private set => BB = value;
        }

        public void EB(HSE state)
        {
            // On the first transition there is no current state, so nothing receives LB. After
            // that, the old state always gets LB before the new one is assigned and sent KB.
            DB?.LB();
            DB = state;
            DB.KB();
        }
    }
    
    /// <summary>
    /// Overrides none of the hooks, so every event is a no-op while it is current.
    /// </summary>
    public sealed class OSE : HSE
    {
        public OSE(MSE context) : base(context)
        {
            
        }
        
    }
    public sealed class PSE : HSE
    {
        public PSE(MSE context) : base(context)
        {

        }

        public override void KB()
        {
            CB.GC();
            // The room code is read from DB.OB.OB after CB.GC. KSE is entered only when EB.TK
            // calls OnRoomLeft.
            var roomCode = DB.OB.OB;
            EB.TK(roomCode, OnRoomLeft);

        }

        private void OnRoomLeft()
        {
            AB.EB(new KSE(AB));
        }
    }

    public sealed class SSE : HSE
    {
        private AH timer;

        public SSE(MSE context) : base(context)
        {
        }

        public override void KB()
        {
            EB.XI();
            EB.YK();
            // Calls EB.XI and EB.YK, then starts an AH built with 18 and OnTimeout. LB passes the
            // timer to UJ.AB when the state is left by any route.
            timer = new AH(18, OnTimeout);
            timer.MB();
        }

        public override void LB()
        {
            UJ.AB(timer);
        }

        public override void MB()
        {
            SB(new NSE(AB, new KSE(AB)));
        }

        /// <summary>
        /// QB leads to PSE and RB leads to JSE. MB and a timeout both end in NSE wrapping KSE, and
        /// only the timeout calls CB.GC first.
        /// </summary>
        public override void QB()
        {
            SB(new PSE(AB));
        }

        public override void RB()
        {
            SB(new JSE(AB));
        }

        private void OnTimeout()
        {
            CB.GC();
            SB(new NSE(AB, new KSE(AB)));
        }
    }
}
