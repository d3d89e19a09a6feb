/*
 * Runs a ball launch and the scoring and service order of a two-player match. LJD takes a ball in
 * PB and moves it sideways from positions given to NB. It marks the ball ready once a position
 * passes z -5.8, and launches it when its nested detector sees two taps close together. AKD keeps
 * each side's points, finished games and counters, and can be saved to and rebuilt from TVD data.
 * BKD applies rally outcomes to an AKD and raises game-point, deuce, game and match events; CKD
 * tracks who serves and who must strike next; DKD reports once when a side alone reaches half the
 * game's points in the last game.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    using System;
    using UnityEngine;
    
    
    /// <summary>
    /// Holds one ball at a time between PB and OB. The flag active gates every entry point,
    /// tracking gates position updates, ready must be set before a double tap can launch, and
    /// launched blocks a second launch.
    /// </summary>
    public sealed class LJD : System.IDisposable {
        
        /// <summary>
        /// Read only by PB, which starts the detector when this is set; QB and RB start and stop
        /// the detector regardless of it.
        /// </summary>
        private readonly bool tapEnabled;
        
        private readonly LJD.DoubleTapDetector tapDetector;
        
        /// <summary>
        /// Set by PB. MB and NB return early while it is null. OnDoubleTap only reaches it while
        /// active is set, and PB sets active together with it. OB needs a ball from an earlier PB.
        /// </summary>
        private FJD ball;
        
        /// <summary>
        /// Set only by OnDoubleTap and cleared by PB, so each PB allows one launch; MB passes it on
        /// as 1 or 0.
        /// </summary>
        private bool launched;
        
        private bool active;
        
        private System.Action onLaunched;
        
        private System.Action onReset;
        
        private System.Action onReady;
        
        /// <summary>
        /// Becomes true in MarkReady and is reset only by PB.
        /// </summary>
        private bool ready;
        
        /// <summary>
        /// Cleared by MB and by a launch, which stops NB from moving the ball; only PB sets it
        /// again.
        /// </summary>
        private bool tracking;
        
        /// <summary>
        /// While true, NB still checks the ready line but leaves the ball's EM unchanged.
        /// </summary>
        private bool positionLocked;
        
        /// <summary>
        /// The detector is built here even when double tap is off, so Dispose always has one to
        /// hand to UJ.AB.
        /// </summary>
        public LJD(bool enableDoubleTap) {
            this.tapEnabled = enableDoubleTap;
            tapDetector = new LJD.DoubleTapDetector(new System.Action(OnDoubleTap));
        }
        
        /// <summary>
        /// PB passes this, with its factor, to LK.HB and assigns the result to the ball's VL.
        /// </summary>
        public static readonly UnityEngine.Vector3 AB = new UnityEngine.Vector3(0f, 3.5f, -5f);
        
        /// <summary>
        /// Clears tracking before the guards, so NB stops moving the ball even when inactive or
        /// with no ball. With a ball held, it records launched as 1 or 0 in IP, cast to EIB.
        /// </summary>
        public void MB() {
            this.tracking = false;
            if ((this.active == false)) {
                return;
            }
            if ((this.ball == null)) {
                return;
            }
            ((QD)(this.ball)).WL.DB = true;
            this.ball.XP();
            this.ball.IP = ((EIB)((this.launched ? 1 : 0)));
        }
        
        /// <summary>
        /// Acts only while active and tracking with a ball. The ready check runs before the lock
        /// check, so a locked ball still becomes ready.
        /// </summary>
        public void NB(UnityEngine.Vector3 position) {
            if ((this.active == false)) {
                return;
            }
            if ((this.tracking == false)) {
                return;
            }
            if ((this.ball == null)) {
                return;
            }
            // The comparison is strict: a z of -6 on the first such call runs MarkReady, while
            // -5.8 or -5 leaves ready false. Testing ready first makes MarkReady run at most once
            // per PB.
            if (((ready == false) 
                        && (position.z < -5.8f))) {
                MarkReady();
            }
            if ((get_SB() == false)) {
                ((QD)(this.ball)).EM = position.x;
            }
        }
        
        /// <summary>
        /// After this, NB, MB and OnDoubleTap all return early until PB runs again.
        /// </summary>
        public void OB() {
            this.ball.TP();
            tapDetector.Stop();
            this.active = false;
        }
        
        /// <summary>
        /// The detector goes to UJ.AB and the callbacks are dropped, so no later onReady or
        /// onLaunched call reaches them. The ball and the flags keep their values.
        /// </summary>
        public void Dispose() {
            Runtime.UJ.AB(tapDetector);
            this.onLaunched = null;
            onReset = null;
            this.onReady = null;
        }
        
        /// <summary>
        /// Arms a new launch. It stores the callbacks, takes target as the ball, resets launched
        /// and ready, and turns on active and tracking. It applies the resting factor before the
        /// ball's own setup calls. The detector starts only when the constructor enabled double
        /// tap.
        /// </summary>
        public void PB(FJD target, float factor, System.Action readyCallback, System.Action resetCallback, System.Action launchedCallback) {
            this.onReady = readyCallback;
            onReset = resetCallback;
            this.onLaunched = launchedCallback;
            this.ball = target;
            this.active = true;
            this.tracking = true;
            this.launched = false;
            ready = false;
            ApplyRestingFactor();
            target.UP();
            target.VP();
            target.EQ();
            ((QD)(target)).WL.DB = false;
            ((QD)(target)).VL = LK.HB(AB, factor);
            ((QD)(target)).LM(0f);
            // Start returns at once while already listening, so calling PB twice does not add a
            // second tap handler.
            if ((this.tapEnabled != false)) {
                tapDetector.Start();
            }
        }
        
        /// <summary>
        /// Pauses double-tap detection without touching ball state; Stop also drops a half-finished
        /// tap pair.
        /// </summary>
        public void QB() {
            tapDetector.Stop();
        }
        
        /// <summary>
        /// Resumes detection with a fresh first tap; this works whether or not double tap was
        /// enabled in the constructor.
        /// </summary>
        public void RB() {
            tapDetector.Start();
        }
        
        public bool get_SB() {
            return this.positionLocked;
        }
        
        public void set_SB(bool locked) {
            this.positionLocked = locked;
        }
        
        /// <summary>
        /// Launches at most once per PB, and only after MarkReady. Tracking is cleared so NB no
        /// longer moves the ball. The values (0, 4.5, 0) are passed to WL.EB with ForceMode.Force
        /// before onLaunched is handed to HG.BB.
        /// </summary>
        private void OnDoubleTap() {
            if ((this.active == false)) {
                return;
            }
            if ((this.launched != false)) {
                return;
            }
            if ((ready == false)) {
                return;
            }
            this.launched = true;
            this.tracking = false;
            this.ball.EQ();
            ((QD)(this.ball)).WL.CB = false;
            ((QD)(this.ball)).WL.DB = true;
            ((QD)(this.ball)).WL.EB(0f, 4.5f, 0f, UnityEngine.ForceMode.Force);
            Runtime.HG.BB(this.onLaunched);
        }
        
        /// <summary>
        /// Raises the factor from the resting 0.35 set in PB to 1 before handing onReady to HG.BB.
        /// </summary>
        private void MarkReady() {
            ready = true;
            ZJ.VB(((QD)(this.ball)), 1f, false);
            Runtime.HG.BB(this.onReady);
        }
        
        /// <summary>
        /// Only PB calls this, and it does so before the ball's UP, VP and EQ calls.
        /// </summary>
        private void ApplyRestingFactor() {
            ZJ.VB(((QD)(this.ball)), 0.35f, false);
        }
        
        /// <summary>
        /// Turns taps from BD.AD.JC into one callback per pair. The first tap sets firstTapPending
        /// and hands ClearFirstTap with 0.5f to the timer's DB. A second tap while the flag is
        /// still set fires onDoubleTap, and a third tap opens a new pair.
        /// </summary>
        private sealed class DoubleTapDetector : System.IDisposable {
            
            /// <summary>
            /// Obtained once from OI.AB; taps are dropped while its IB is false.
            /// </summary>
            private readonly Runtime.SB input;
            
            private readonly System.Action onDoubleTap;
            
            private readonly Runtime.TG timer;
            
            /// <summary>
            /// Lets Start add OnTap to BD.AD.JC only once, and lets Stop run the teardown only
            /// after a Start.
            /// </summary>
            private bool listening;
            
            /// <summary>
            /// True between a first tap and either a second tap or ClearFirstTap. Start and Dispose
            /// reset it, so a tap from before a pause cannot pair with one after it.
            /// </summary>
            private bool firstTapPending;
            
            public DoubleTapDetector(System.Action doubleTapCallback) {
                this.onDoubleTap = doubleTapCallback;
                input = Runtime.OI.AB();
                timer = new Runtime.TG();
            }
            
            /// <summary>
            /// Repeated Stop calls do nothing after the first, so the timer is not handed to UJ.AB
            /// twice.
            /// </summary>
            public void Stop() {
                if ((this.listening == false)) {
                    return;
                }
                Dispose();
            }
            
            /// <summary>
            /// Clears both flags, removes OnTap from BD.AD.JC and hands the timer to UJ.AB. The
            /// readonly timer is the same object that Start uses next time.
            /// </summary>
            public void Dispose() {
                this.listening = false;
                this.firstTapPending = false;
                BD.AD.JC -= new System.Action(OnTap);
                Runtime.UJ.AB(timer);
            }
            
            /// <summary>
            /// Resets firstTapPending so the first tap after starting always opens a new pair.
            /// </summary>
            public void Start() {
                if (this.listening) {
                    return;
                }
                this.listening = true;
                this.firstTapPending = false;
                BD.AD.JC += new System.Action(OnTap);
            }
            
            /// <summary>
            /// If either input.IB or listening is false, the tap is dropped and the pending flag
            /// stays as it was.
            /// </summary>
            private void OnTap() {
                if ((input.IB == false)) {
                    return;
                }
                if ((this.listening == false)) {
                    return;
                }
                // Second tap of a pair: timer.EB is called and the flag cleared before onDoubleTap
                // runs. If ClearFirstTap still runs later, it only clears a flag that is already
                // false.
                if ((this.firstTapPending != false)) {
                    timer.EB();
                    this.firstTapPending = false;
                    Runtime.HG.BB(this.onDoubleTap);
                    return;
                }
                // First tap: once ClearFirstTap has run, the next tap counts as a first tap again.
                this.firstTapPending = true;
                timer.DB(0.5f, new System.Action(this.ClearFirstTap));
            }
            
            private void ClearFirstTap() {
                this.firstTapPending = false;
            }
        }
    }
    
    /// <summary>
    /// Sealed type with only an empty public constructor, so all of its members come from HAD and
    /// JL. NJD, OJD, PJD, QJD, RJD and SJD below have the same shape.
    /// </summary>
    public sealed class MJD : Runtime.HAD, Runtime.JL {
        
        public MJD() {
        }
    }
    
    public sealed class NJD : Runtime.HAD, Runtime.JL {
        
        public NJD() {
        }
    }
    
    public sealed class OJD : Runtime.HAD, Runtime.JL {
        
        public OJD() {
        }
    }
    
    public sealed class PJD : Runtime.HAD, Runtime.JL {
        
        public PJD() {
        }
    }
    
    public sealed class QJD : Runtime.HAD, Runtime.JL {
        
        public QJD() {
        }
    }
    
    public sealed class RJD : Runtime.HAD, Runtime.JL {
        
        public RJD() {
        }
    }
    
    public sealed class SJD : Runtime.HAD, Runtime.JL {
        
        public SJD() {
        }
    }
    
    /// <summary>
    /// Match score made of two ZJD sides. HB and IB come from TVD.AB and BB, or from the int
    /// constructor. EB writes them back into the same slots, so EB after the TVD constructor gives
    /// back the same values.
    /// </summary>
    public sealed class AKD : Runtime.TJD {
        
        private int secondaryValue;
        
        private int primaryValue;
        
        private Runtime.AKD.ZJD firstSide;
        
        private Runtime.AKD.ZJD secondSide;
        
        /// <summary>
        /// CB becomes the first side and DB the second, matching the slots EB writes.
        /// </summary>
        public AKD(Runtime.TVD data) {
            HB = data.AB;
            IB = data.BB;
            SetFirstSide(new Runtime.AKD.ZJD(data.CB));
            SetSecondSide(new Runtime.AKD.ZJD(data.DB));
        }
        
        /// <summary>
        /// primary is stored in IB and secondary in HB, the reverse of the parameter order. Both
        /// sides start with no points, games or counters.
        /// </summary>
        public AKD(int primary, int secondary) {
            HB = secondary;
            IB = primary;
            SetFirstSide(new Runtime.AKD.ZJD());
            SetSecondSide(new Runtime.AKD.ZJD());
        }
        
        /// <summary>
        /// Each side is saved by its own IB, which covers its points, games and counters.
        /// </summary>
        public Runtime.TVD EB() {
            Runtime.TVD data = new Runtime.TVD();
            data.AB = HB;
            data.BB = IB;
            data.CB = get_FB().IB();
            data.DB = get_GB().IB();
            return data;
        }
        
        /// <summary>
        /// TJD callers get the same ZJD objects as get_FB and get_GB, typed as UJD.
        /// </summary>
        Runtime.UJD Runtime.TJD.FB {
            get {
                return get_FB();
            }
        }
        
        Runtime.UJD Runtime.TJD.GB {
            get {
                return get_GB();
            }
        }
        
        /// <summary>
        /// Adds both sides' games won. Each finished game in BKD gives one side a win through RB,
        /// so this counts finished games: 2 after 2-0 or 1-1. DKD compares it with its last game
        /// index.
        /// </summary>
        public int JB {
            get {
                return (get_GB().get_DB().GB + get_FB().get_DB().GB);
            }
        }
        
        public int HB {
            get {
                return secondaryValue;
            }
            private set {
                secondaryValue = value;
            }
        }
        
        public int IB {
            get {
                return this.primaryValue;
            }
            private set {
                this.primaryValue = value;
            }
        }
        
        public Runtime.AKD.ZJD get_FB() {
            return firstSide;
        }
        
        private void SetFirstSide(Runtime.AKD.ZJD side) {
            firstSide = side;
        }
        
        public Runtime.AKD.ZJD get_GB() {
            return this.secondSide;
        }
        
        private void SetSecondSide(Runtime.AKD.ZJD side) {
            this.secondSide = side;
        }
        
        /// <summary>
        /// One side's state: running points in EB, finished games in XJD and counters in YJD. Every
        /// method except NB, OB and JB ends by calling the YJD SB, which clears the pending flag,
        /// so a flag set by NB counts only if OB comes before any of those.
        /// </summary>
        public sealed class ZJD : Runtime.UJD {
            
            private int points;
            
            private Runtime.AKD.ZJD.XJD games;
            
            private Runtime.AKD.ZJD.YJD stats;
            
            /// <summary>
            /// Copies the points and rebuilds games and counters from the saved UVD; IB writes the
            /// same three slots back.
            /// </summary>
            public ZJD(Runtime.UVD data) {
                EB = data.AB;
                SetGames(new Runtime.AKD.ZJD.XJD(data.BB));
                SetStats(new Runtime.AKD.ZJD.YJD(data.CB));
            }
            
            public ZJD() {
                SetGames(new Runtime.AKD.ZJD.XJD());
                SetStats(new Runtime.AKD.ZJD.YJD());
            }
            
            public Runtime.UVD IB() {
                Runtime.UVD data = new Runtime.UVD();
                data.AB = EB;
                data.BB = get_DB().LB();
                data.CB = get_FB().NB();
                return data;
            }
            
            Runtime.VJD Runtime.UJD.DB {
                get {
                    return get_DB();
                }
            }
            
            Runtime.WJD Runtime.UJD.FB {
                get {
                    return get_FB();
                }
            }
            
            /// <summary>
            /// Changes no state; BKD.AC calls it, so in AC only the opponent's pending flag is
            /// cleared.
            /// </summary>
            public void JB() {
            }
            
            public int EB {
                get {
                    return points;
                }
                private set {
                    points = value;
                }
            }
            
            public Runtime.AKD.ZJD.XJD get_DB() {
                return this.games;
            }
            
            private void SetGames(Runtime.AKD.ZJD.XJD value) {
                this.games = value;
            }
            
            public Runtime.AKD.ZJD.YJD get_FB() {
                return stats;
            }
            
            private void SetStats(Runtime.AKD.ZJD.YJD value) {
                stats = value;
            }
            
            /// <summary>
            /// Counts one serve through YJD.PB and clears the pending flag.
            /// </summary>
            public void KB() {
                get_FB().PB();
                get_FB().SB();
            }
            
            public void LB() {
                get_FB().SB();
            }
            
            /// <summary>
            /// Counts one error through YJD.QB and clears the pending flag.
            /// </summary>
            public void MB() {
                get_FB().QB();
                get_FB().SB();
            }
            
            /// <summary>
            /// Sets the pending flag that OB turns into a flagged win.
            /// </summary>
            public void NB() {
                get_FB().OB();
            }
            
            /// <summary>
            /// Counts a rally win, plus a flagged win if NB set the flag and nothing has cleared it
            /// since.
            /// </summary>
            public void OB() {
                get_FB().UB();
            }
            
            /// <summary>
            /// Closes the game as lost: the current points are stored with the loss, then reset.
            /// With EB at 7, the games gain a loss and a 7 entry, and EB becomes 0.
            /// </summary>
            public void PB() {
                get_DB().MB(EB);
                EB = 0;
                get_FB().SB();
            }
            
            /// <summary>
            /// Counts one point lost through YJD.RB and clears the pending flag.
            /// </summary>
            public void QB() {
                get_FB().RB();
                get_FB().SB();
            }
            
            /// <summary>
            /// Closes the game as won, storing and resetting the points the same way PB does.
            /// </summary>
            public void RB() {
                get_DB().NB(EB);
                EB = 0;
                get_FB().SB();
            }
            
            /// <summary>
            /// Adds one point to EB and to the scored counter, then clears the flag. That last step
            /// is why BKD.DC calls OB before SB.
            /// </summary>
            public void SB() {
                EB = (EB + 1);
                get_FB().TB();
                get_FB().SB();
            }
            
            /// <summary>
            /// Game history for one side: lost and won counts, the sum of all stored game points,
            /// and each game's points in the order the games finished, wins and losses mixed. The
            /// list leaves this class only as ToArray copies.
            /// </summary>
            public sealed class XJD : Runtime.VJD {
                
                private readonly System.Collections.Generic.List<int> gamePoints;
                
                private int lost;
                
                private int won;
                
                private int totalPoints;
                
                /// <summary>
                /// The list is built from the saved array, so later adds do not change the VVD's
                /// array.
                /// </summary>
                public XJD(Runtime.VVD data) {
                    gamePoints = new System.Collections.Generic.List<int>(data.EB);
                    EB = data.BB;
                    GB = data.CB;
                    IB = data.DB;
                }
                
                public XJD() {
                    gamePoints = new System.Collections.Generic.List<int>();
                }
                
                public Runtime.VVD LB() {
                    Runtime.VVD data = new Runtime.VVD();
                    data.BB = EB;
                    data.CB = GB;
                    data.DB = IB;
                    data.EB = gamePoints.ToArray();
                    return data;
                }
                
                int[] Runtime.VJD.HB {
                    get {
                        return gamePoints.ToArray();
                    }
                }
                
                /// <summary>
                /// True only when wins strictly exceed losses; 2-2 gives false.
                /// </summary>
                public bool JB {
                    get {
                        return (GB > EB);
                    }
                }
                
                public int EB {
                    get {
                        return this.lost;
                    }
                    private set {
                        this.lost = value;
                    }
                }
                
                /// <summary>
                /// Games played, counting both losses and wins.
                /// </summary>
                public int FB {
                    get {
                        return (EB + GB);
                    }
                }
                
                public int GB {
                    get {
                        return won;
                    }
                    private set {
                        won = value;
                    }
                }
                
                public int IB {
                    get {
                        return this.totalPoints;
                    }
                    private set {
                        this.totalPoints = value;
                    }
                }
                
                /// <summary>
                /// Records a lost game: with a total of 15 and points of 6, IB becomes 21, 6 is
                /// appended and the loss count rises by one.
                /// </summary>
                public void MB(int points) {
                    IB = (IB + points);
                    gamePoints.Add(points);
                    EB = (EB + 1);
                }
                
                /// <summary>
                /// Same as MB but counts a win.
                /// </summary>
                public void NB(int points) {
                    IB = (IB + points);
                    gamePoints.Add(points);
                    GB = (GB + 1);
                }
            }
            
            /// <summary>
            /// Counters for one side plus the pending flag. Each counter only grows by one at a
            /// time, and NB and the WVD constructor save and restore all seven values in slots AB
            /// through GB.
            /// </summary>
            public sealed class YJD : Runtime.WJD {
                
                /// <summary>
                /// Set by OB, cleared by SB and read by UB.
                /// </summary>
                private bool pending;
                
                private int flaggedWins;
                
                private int pointsLost;
                
                private int pointsScored;
                
                private int serves;
                
                private int errors;
                
                private int rallyWins;
                
                public YJD() {
                }
                
                public YJD(Runtime.WVD data) {
                    pending = data.AB;
                    HB = data.BB;
                    IB = data.CB;
                    JB = data.DB;
                    KB = data.EB;
                    LB = data.FB;
                    MB = data.GB;
                }
                
                public Runtime.WVD NB() {
                    Runtime.WVD data = new Runtime.WVD();
                    data.AB = pending;
                    data.BB = HB;
                    data.CB = IB;
                    data.DB = JB;
                    data.EB = KB;
                    data.FB = LB;
                    data.GB = MB;
                    return data;
                }
                
                public int HB {
                    get {
                        return this.flaggedWins;
                    }
                    private set {
                        this.flaggedWins = value;
                    }
                }
                
                public int IB {
                    get {
                        return pointsLost;
                    }
                    private set {
                        pointsLost = value;
                    }
                }
                
                public int JB {
                    get {
                        return this.pointsScored;
                    }
                    private set {
                        this.pointsScored = value;
                    }
                }
                
                public int KB {
                    get {
                        return this.serves;
                    }
                    private set {
                        this.serves = value;
                    }
                }
                
                public int LB {
                    get {
                        return this.errors;
                    }
                    private set {
                        this.errors = value;
                    }
                }
                
                public int MB {
                    get {
                        return this.rallyWins;
                    }
                    private set {
                        this.rallyWins = value;
                    }
                }
                
                public void OB() {
                    pending = true;
                }
                
                public void PB() {
                    KB = (KB + 1);
                }
                
                public void QB() {
                    LB = (LB + 1);
                }
                
                public void RB() {
                    IB = (IB + 1);
                }
                
                public void SB() {
                    pending = false;
                }
                
                public void TB() {
                    JB = (JB + 1);
                }
                
                /// <summary>
                /// After OB then UB, both HB and MB rise by one; after UB alone only MB does.
                /// </summary>
                public void UB() {
                    if (pending) {
                        HB = (HB + 1);
                    }
                    MB = (MB + 1);
                }
            }
        }
    }
    
    /// <summary>
    /// Applies rally outcomes for two players to the AKD given by FC and raises events. EC and FC
    /// must both run before any outcome method, because SideOf reads score and the comparisons use
    /// firstPlayer. Each outcome that awards a point calls Evaluate, which raises lead or deuce
    /// events first and then either a game or match result or pointPlayed.
    /// </summary>
    public sealed class BKD {
        
        private readonly Runtime.QHD rules;
        
        /// <summary>
        /// Each event starts as an empty delegate that no caller can pass to Remove, so invoking
        /// one never meets null.
        /// </summary>
        private Runtime.FKD gamePoint = delegate { };
        
        private Runtime.FKD gameWon = delegate { };
        
        private Runtime.FKD matchPoint = delegate { };
        
        private Runtime.FKD matchWon = delegate { };
        
        private Runtime.FKD pointPlayed = delegate { };
        
        private Runtime.FKD deuceLimit = delegate { };
        
        private Runtime.FKD deuce = delegate { };
        
        private Runtime.PFD firstPlayer;
        
        private Runtime.PFD secondPlayer;
        
        private Runtime.AKD score;
        
        /// <summary>
        /// Wraps the two settings in an RHD and uses it as the rules.
        /// </summary>
        public BKD(int firstSetting, int secondSetting) : 
                this(new Runtime.RHD(firstSetting, secondSetting)) {
        }
        
        public BKD(Runtime.QHD rules) {
            this.rules = rules;
        }
        
        public void add_SB(Runtime.FKD handler) {
            this.gamePoint = ((Runtime.FKD)(System.Delegate.Combine(this.gamePoint, handler)));
        }
        
        public void remove_SB(Runtime.FKD handler) {
            this.gamePoint = ((Runtime.FKD)(System.Delegate.Remove(this.gamePoint, handler)));
        }
        
        public void add_TB(Runtime.FKD handler) {
            this.gameWon = ((Runtime.FKD)(System.Delegate.Combine(this.gameWon, handler)));
        }
        
        public void remove_TB(Runtime.FKD handler) {
            this.gameWon = ((Runtime.FKD)(System.Delegate.Remove(this.gameWon, handler)));
        }
        
        public void add_UB(Runtime.FKD handler) {
            this.matchPoint = ((Runtime.FKD)(System.Delegate.Combine(this.matchPoint, handler)));
        }
        
        public void remove_UB(Runtime.FKD handler) {
            this.matchPoint = ((Runtime.FKD)(System.Delegate.Remove(this.matchPoint, handler)));
        }
        
        public void add_VB(Runtime.FKD handler) {
            this.matchWon = ((Runtime.FKD)(System.Delegate.Combine(this.matchWon, handler)));
        }
        
        public void remove_VB(Runtime.FKD handler) {
            this.matchWon = ((Runtime.FKD)(System.Delegate.Remove(this.matchWon, handler)));
        }
        
        public void add_WB(Runtime.FKD handler) {
            this.pointPlayed = ((Runtime.FKD)(System.Delegate.Combine(this.pointPlayed, handler)));
        }
        
        public void remove_WB(Runtime.FKD handler) {
            this.pointPlayed = ((Runtime.FKD)(System.Delegate.Remove(this.pointPlayed, handler)));
        }
        
        public void add_XB(Runtime.FKD handler) {
            this.deuceLimit = ((Runtime.FKD)(System.Delegate.Combine(this.deuceLimit, handler)));
        }
        
        public void remove_XB(Runtime.FKD handler) {
            this.deuceLimit = ((Runtime.FKD)(System.Delegate.Remove(this.deuceLimit, handler)));
        }
        
        public void add_YB(Runtime.FKD handler) {
            this.deuce = ((Runtime.FKD)(System.Delegate.Combine(this.deuce, handler)));
        }
        
        public void remove_YB(Runtime.FKD handler) {
            this.deuce = ((Runtime.FKD)(System.Delegate.Remove(this.deuce, handler)));
        }
        
        /// <summary>
        /// Counts a serve for the player's side and clears its pending flag; no point changes, so
        /// nothing is evaluated.
        /// </summary>
        public void ZB(Runtime.PFD player) {
            this.SideOf(player).KB();
        }
        
        /// <summary>
        /// The score does not change here, so nothing is evaluated.
        /// </summary>
        public void AC(Runtime.PFD player) {
            this.SideOf(player).JB();
            this.OpponentSideOf(player).LB();
        }
        
        /// <summary>
        /// The player's side takes an error and a lost point, the opponent scores, and Evaluate
        /// runs for the opponent. Any player other than firstPlayer counts as the second, here and
        /// in SideOf.
        /// </summary>
        public void BC(Runtime.PFD player) {
            this.SideOf(player).MB();
            this.SideOf(player).QB();
            this.OpponentSideOf(player).SB();
            this.Evaluate(((player == this.firstPlayer) 
                        ? this.secondPlayer : this.firstPlayer));
        }
        
        /// <summary>
        /// Only sets the player's pending flag. A later DC for the same player turns it into a
        /// flagged win, unless another outcome clears the flag first.
        /// </summary>
        public void CC(Runtime.PFD player) {
            this.SideOf(player).NB();
        }
        
        /// <summary>
        /// The player wins the rally: the opponent loses a point and the player's rally win is
        /// counted while its pending flag is still set. The player then scores, which clears the
        /// flag. Calling SB before OB would mean flagged wins are never counted.
        /// </summary>
        public void DC(Runtime.PFD player) {
            this.OpponentSideOf(player).QB();
            this.SideOf(player).OB();
            this.SideOf(player).SB();
            this.Evaluate(player);
        }
        
        public void EC(Runtime.PFD first, Runtime.PFD second) {
            this.firstPlayer = first;
            this.secondPlayer = second;
        }
        
        public void FC(Runtime.AKD matchScore) {
            this.score = matchScore;
        }
        
        /// <summary>
        /// Compares both sides' points with rules.get_JB and rules.get_KB. Nothing is raised while
        /// both sides are below get_JB or either is above get_KB. With 10 and 14 as example values:
        /// 10-7 and 11-10 raise a lead for the first side, 10-10 is deuce, 12-12 raises nothing,
        /// 14-14 raises the limit event and 15-14 raises nothing.
        /// </summary>
        private void CheckGamePoint(Runtime.PFD player) {
            int first = this.score.get_FB().EB;
            int second = this.score.get_GB().EB;
            if (((first < rules.get_JB()) 
                        && (second < rules.get_JB()))) {
                return;
            }
            if (((first > rules.get_KB()) 
                        || (second > rules.get_KB()))) {
                return;
            }
            // A side exactly at get_JB while the other is below leads, whatever the gap.
            if (((first == rules.get_JB()) 
                        && (second < rules.get_JB()))) {
                this.RaiseFirstPlayerLead();
            }
            else {
                if (((second == rules.get_JB()) 
                            && (first < rules.get_JB()))) {
                    this.RaiseSecondPlayerLead();
                }
                else {
                    if (((first == rules.get_JB()) 
                                && (second == rules.get_JB()))) {
                        this.deuce(player);
                    }
                    else {
                        // Past get_JB a one-point lead counts as a lead, and ties other than at
                        // the two thresholds raise nothing.
                        if ((first == (second + 1))) {
                            this.RaiseFirstPlayerLead();
                        }
                        else {
                            if ((second == (first + 1))) {
                                this.RaiseSecondPlayerLead();
                            }
                            else {
                                if (((first == rules.get_KB()) 
                                            && (second == rules.get_KB()))) {
                                    this.deuceLimit(player);
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// While both sides are below get_LB, nothing ends and pointPlayed is raised. Otherwise a
        /// side that reaches get_GB exactly wins at once, and failing that a two-point lead wins.
        /// With get_LB 11 and get_GB 15: 11-9 ends, 12-11 continues, 13-11 ends and 15-14 ends.
        /// </summary>
        private void CheckGameEnd(Runtime.PFD player) {
            if (((this.score.get_FB().EB < rules.get_LB()) 
                        && (this.score.get_GB().EB < rules.get_LB()))) {
                this.pointPlayed(player);
                return;
            }
            // The first side's cap is checked before the second side's, and the caps before the
            // two-point rule.
            if ((this.score.get_FB().EB == rules.get_GB())) {
                this.LoseGame(this.score.get_GB());
                this.FinishGame(this.firstPlayer, this.score.get_FB(), this.score.get_GB());
                return;
            }
            if ((this.score.get_GB().EB == rules.get_GB())) {
                this.LoseGame(this.score.get_FB());
                this.FinishGame(this.secondPlayer, this.score.get_GB(), this.score.get_FB());
                return;
            }
            if ((this.score.get_FB().EB >= (this.score.get_GB().EB + 2))) {
                this.LoseGame(this.score.get_GB());
                this.FinishGame(this.firstPlayer, this.score.get_FB(), this.score.get_GB());
                return;
            }
            if ((this.score.get_GB().EB >= (this.score.get_FB().EB + 2))) {
                this.LoseGame(this.score.get_FB());
                this.FinishGame(this.secondPlayer, this.score.get_GB(), this.score.get_FB());
                return;
            }
            this.pointPlayed(player);
        }
        
        /// <summary>
        /// CheckGamePoint must run first, because a finished game resets both sides' points to 0
        /// inside CheckGameEnd and the lead checks would then see 0-0.
        /// </summary>
        private void Evaluate(Runtime.PFD player) {
            this.CheckGamePoint(player);
            this.CheckGameEnd(player);
        }
        
        private void LoseGame(Runtime.AKD.ZJD side) {
            side.PB();
        }
        
        /// <summary>
        /// A lead becomes a match point when the leader's games won equal rules.get_IB(), otherwise
        /// a game point. The test is equality, so a count above get_IB gives gamePoint.
        /// </summary>
        private void RaiseFirstPlayerLead() {
            if ((this.score.get_FB().get_DB().GB == rules.get_IB())) {
                this.matchPoint(this.firstPlayer);
            }
            else {
                this.gamePoint(this.firstPlayer);
            }
        }
        
        /// <summary>
        /// Same rule as RaiseFirstPlayerLead, for the second side.
        /// </summary>
        private void RaiseSecondPlayerLead() {
            if ((this.score.get_GB().get_DB().GB == rules.get_IB())) {
                this.matchPoint(this.secondPlayer);
            }
            else {
                this.gamePoint(this.secondPlayer);
            }
        }
        
        /// <summary>
        /// Stores the winner's game, then decides on games won: the winner must be ahead and have
        /// at least rules.get_HB(). With get_HB 2, reaching 2-1 raises matchWon, while 1-0 or 2-2
        /// raises gameWon.
        /// </summary>
        private void FinishGame(Runtime.PFD winner, Runtime.AKD.ZJD winnerSide, Runtime.AKD.ZJD loserSide) {
            winnerSide.RB();
            bool wonMatch = ((winnerSide.get_DB().GB > loserSide.get_DB().GB) 
                        && (winnerSide.get_DB().GB >= rules.get_HB()));
            if (wonMatch) {
                this.matchWon(winner);
            }
            else {
                this.gameWon(winner);
            }
        }
        
        /// <summary>
        /// Anything but firstPlayer, null included, maps to the second side; OpponentSideOf mirrors
        /// this.
        /// </summary>
        private Runtime.AKD.ZJD SideOf(Runtime.PFD player) {
            if ((player == this.firstPlayer)) {
                return this.score.get_FB();
            }
            return this.score.get_GB();
        }
        
        private Runtime.AKD.ZJD OpponentSideOf(Runtime.PFD player) {
            if ((player == this.firstPlayer)) {
                return this.score.get_GB();
            }
            return this.score.get_FB();
        }
    }
    
    /// <summary>
    /// Tracks the server and the expected order of strikes for the two players set by TB. ZB is the
    /// only place the server changes, and it resets the strike order so the receiver must hit next.
    /// VB moves service either every call or every second call, and UB alternates which player
    /// starts each game. WB and XB restore and save this state.
    /// </summary>
    public sealed class CKD {
        
        /// <summary>
        /// Raised by SwitchServer, and by UB when the new starter was not serving; ZB, YB and WB
        /// change the server without raising it.
        /// </summary>
        private Runtime.FKD serverChanged = delegate { };
        
        private Runtime.PFD gameStarter;
        
        /// <summary>
        /// previousStriker and nextStriker hold the last expected hitter and the next one. SB swaps
        /// them on each accepted hit, and ZB resets them to the server and the receiver.
        /// </summary>
        private Runtime.PFD previousStriker;
        
        /// <summary>
        /// Counts calls since the last reset by UB or AC, or holds the value restored by WB; its
        /// parity decides when AdvanceServeCount switches.
        /// </summary>
        private int serveCount;
        
        private Runtime.PFD nextStriker;
        
        private bool alternateEveryPoint;
        
        private Runtime.PFD lastHitter;
        
        private Runtime.PFD firstPlayer;
        
        private Runtime.PFD secondPlayer;
        
        private Runtime.PFD server;
        
        public CKD() {
        }
        
        public void add_LB(Runtime.FKD handler) {
            serverChanged = ((Runtime.FKD)(System.Delegate.Combine(serverChanged, handler)));
        }
        
        public void remove_LB(Runtime.FKD handler) {
            serverChanged = ((Runtime.FKD)(System.Delegate.Remove(serverChanged, handler)));
        }
        
        public Runtime.PFD get_MB() {
            return previousStriker;
        }
        
        public Runtime.PFD get_NB() {
            return this.lastHitter;
        }
        
        private void SetLastHitter(Runtime.PFD player) {
            this.lastHitter = player;
        }
        
        public Runtime.PFD get_OB() {
            return this.firstPlayer;
        }
        
        private void SetFirstPlayer(Runtime.PFD player) {
            this.firstPlayer = player;
        }
        
        public Runtime.PFD get_PB() {
            return this.secondPlayer;
        }
        
        private void SetSecondPlayer(Runtime.PFD player) {
            this.secondPlayer = player;
        }
        
        public Runtime.PFD get_QB() {
            return this.nextStriker;
        }
        
        public Runtime.PFD get_RB() {
            return this.server;
        }
        
        private void SetServer(Runtime.PFD player) {
            this.server = player;
        }
        
        /// <summary>
        /// A null hitter skips the check; anyone but nextStriker throws. The last hitter recorded
        /// is nextStriker, not the argument. Example: after ZB(A), SB(B) passes, then SB(A), then
        /// SB(B).
        /// </summary>
        public void SB(Runtime.PFD hitter) {
            if (((hitter != null) 
                        && (hitter != this.nextStriker))) {
                string message = "The hitter should have hit the last ball. Expected [{0}] but was [{1}].";
                object[] args = new object[2];
                args[0] = this.nextStriker;
                args[1] = hitter;
                throw new System.InvalidOperationException(Runtime.JK.BB(message, args));
            }
            this.SetLastHitter(this.nextStriker);
            Swap(ref this.previousStriker, ref this.nextStriker);
        }
        
        public void TB(Runtime.PFD first, Runtime.PFD second) {
            this.SetFirstPlayer(first);
            this.SetSecondPlayer(second);
        }
        
        /// <summary>
        /// Gives the next game to the opponent of the last starter. If A started and B is serving
        /// at the end, B starts and no event fires. serveCount restarts at 0.
        /// </summary>
        public void UB() {
            Runtime.PFD nextStarter = OpponentOf(this.gameStarter);
            Runtime.PFD currentServer = this.get_RB();
            ZB(nextStarter);
            if ((nextStarter != currentServer)) {
                serverChanged(this.get_RB());
            }
            this.gameStarter = this.get_RB();
            this.serveCount = 0;
        }
        
        /// <summary>
        /// Either switches on every call or leaves AdvanceServeCount to switch on every second
        /// call.
        /// </summary>
        public void VB() {
            if (this.alternateEveryPoint) {
                SwitchServer();
            }
            else {
                AdvanceServeCount();
            }
        }
        
        /// <summary>
        /// TB must have run first. A code of 1 picks the first player and any other value the
        /// second. The server is set through ZB, so no serverChanged event fires.
        /// </summary>
        public void WB(Runtime.BWD data) {
            this.gameStarter = ((data.AB == 1) 
                        ? this.get_OB() : this.get_PB());
            this.serveCount = data.BB;
            this.alternateEveryPoint = data.DB;
            Runtime.PFD serving = ((data.CB == 1) 
                        ? this.get_OB() : this.get_PB());
            ZB(serving);
        }
        
        /// <summary>
        /// gameStarter must already be set by YB, UB or WB. WB reads 1 as the first player and
        /// anything else as the second, so a save and restore agree only when the first player's
        /// TB.CB is 1 and the second's is not.
        /// </summary>
        public Runtime.BWD XB() {
            Runtime.BWD data = new Runtime.BWD();
            data.AB = this.gameStarter.TB.CB;
            data.BB = this.serveCount;
            data.CB = this.get_RB().TB.CB;
            data.DB = this.alternateEveryPoint;
            return data;
        }
        
        /// <summary>
        /// Unlike UB, it raises no event and keeps serveCount.
        /// </summary>
        public void YB(Runtime.PFD player) {
            this.gameStarter = player;
            this.ZB(player);
        }
        
        /// <summary>
        /// Rejects anyone but the two players from TB. The server also becomes previousStriker and
        /// the opponent nextStriker, so the next SB must name the receiver.
        /// </summary>
        public void ZB(Runtime.PFD player) {
            if (((player != this.get_OB()) 
                        && (player != this.get_PB()))) {
                throw new System.InvalidOperationException("This player can\'t serve. He\'s not playing in the match!");
            }
            this.SetServer(this.previousStriker = player);
            this.nextStriker = OpponentOf(player);
        }
        
        /// <summary>
        /// After this the next VB, without every-point alternation, keeps the server.
        /// </summary>
        public void AC() {
            this.serveCount = 0;
        }
        
        public void BC() {
            this.alternateEveryPoint = true;
        }
        
        public void CC() {
            this.alternateEveryPoint = false;
        }
        
        /// <summary>
        /// Anything but the first player, null included, yields the first player.
        /// </summary>
        private Runtime.PFD OpponentOf(Runtime.PFD player) {
            if ((player != this.get_OB())) {
                return this.get_OB();
            }
            return this.get_PB();
        }
        
        /// <summary>
        /// An even count before the increment keeps the server and an odd one switches. From 0, the
        /// first call keeps (count 1), the second switches (count 2) and the third keeps. Keeping
        /// still resets the strike order to server then receiver.
        /// </summary>
        private void AdvanceServeCount() {
            int previous = this.serveCount;
            this.serveCount = (previous + 1);
            bool keepServer = ((previous % 2) 
                        == 0);
            if (keepServer) {
                this.previousStriker = this.get_RB();
                this.nextStriker = this.OpponentOf(this.get_RB());
                return;
            }
            SwitchServer();
        }
        
        private void Swap(ref Runtime.PFD first, ref Runtime.PFD second) {
            Runtime.PFD temp = first;
            first = second;
            second = temp;
        }
        
        /// <summary>
        /// Raises serverChanged with the new server on every call.
        /// </summary>
        private void SwitchServer() {
            Runtime.PFD nextServer = OpponentOf(this.get_RB());
            ZB(nextServer);
            serverChanged(this.get_RB());
        }
    }
    
    /// <summary>
    /// Answers once whether a side has alone reached half the game's points in the last game. It is
    /// disabled for a single game or when pointsPerGame is 5 or fewer. EB and FB save and restore
    /// whether it has already fired.
    /// </summary>
    public sealed class DKD {
        
        private readonly int halfPoints;
        
        private readonly int lastGameIndex;
        
        private readonly bool disabled;
        
        private bool triggered;
        
        /// <summary>
        /// 11 points and 3 games give halfPoints 5 (integer division) and lastGameIndex 2. With 5
        /// points or 1 game it is disabled and halfPoints stays 0.
        /// </summary>
        public DKD(int pointsPerGame, int gameCount) {
            lastGameIndex = (gameCount - 1);
            disabled = ((gameCount == 1) 
                        || !((pointsPerGame > 5)));
            if (!(disabled)) {
                halfPoints = (pointsPerGame / 2);
            }
        }
        
        public void EB(Runtime.AWD data) {
            this.triggered = data.AB;
        }
        
        public Runtime.AWD FB() {
            Runtime.AWD data = new Runtime.AWD();
            data.AB = this.triggered;
            return data;
        }
        
        /// <summary>
        /// Sets triggered itself, so a true result comes only once until EB restores false. With
        /// halfPoints 5 and lastGameIndex 2, after two finished games 5-3 or 2-5 returns true; 5-5
        /// returns false, as does 5-3 in an earlier game.
        /// </summary>
        public bool GB(Runtime.AKD score) {
            if (this.disabled) {
                return false;
            }
            if (this.triggered) {
                return false;
            }
            // JB counts finished games, so it equals lastGameIndex while the last game is being
            // played.
            bool isLastGame = (score.JB == this.lastGameIndex);
            if (!(isLastGame)) {
                return false;
            }
            bool firstReached = ((score.get_FB().EB == halfPoints) 
                        && (score.get_GB().EB < halfPoints));
            bool secondReached = ((score.get_GB().EB == halfPoints) 
                        && (score.get_FB().EB < halfPoints));
            bool changeEnds = (firstReached 
                        || secondReached);
            if (changeEnds) {
                this.triggered = true;
            }
            return changeEnds;
        }
    }
}
