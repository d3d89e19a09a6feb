/*
 * Wraps PointRules together with a MostReturnsPlayerTracker. The rules read the hitter, receiver
 * and server from the tracker through getter delegates. They report outcomes back, and the umpire
 * raises these as its own events. A foul or a winner also ends the point, which resets the serve
 * to the second player. The expected order is construct, MeetThePlayers, Play to reset the rules,
 * then Observe for each game event.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay;
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay.PointRules;
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay.PointRules.Events;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.MostReturns {
    public class MostReturnsUmpire {
        readonly MostReturnsPlayerTracker playerTracker;
        readonly PointRules              pointRules;

        /// <summary>
        /// Every event starts with a handler that calls the empty LogEvent. Because of that, none
        /// of them is ever null, and they can be raised without a subscriber check.
        /// </summary>
        public event PlayerAnnouncement BadService = p => { LogEvent("BadService"); };

        public event PlayerAnnouncement Foul = p => { LogEvent("Foul"); };

        public event PlayerAnnouncement GoodReturn = p => { LogEvent("GoodReturn"); };

        public event PlayerAnnouncement GoodService = p => { LogEvent("GoodService"); };

        public event PlayerAnnouncement LetService = p => { LogEvent("LetService"); };

        public event GeneralAnnouncement PointComplete = () => { LogEvent("PointComplete"); };

        public event GeneralAnnouncement ReplayPoint = () => { LogEvent("ReplayPoint"); };

        public event PlayerAnnouncement ServeWhenReady = p => { LogEvent("ServeWhenReady"); };

        public event PlayerAnnouncement Winner = p => { LogEvent("Winner"); };

        public Player Hitter { get { return playerTracker.Hitter; } }
        public Player Server { get { return playerTracker.Server; } }

        /// <summary>
        /// All handlers and all three player getters are attached before Load runs. The Hung and
        /// ServeWhenReady handlers drop the player that the rules pass in: a hung ball replays the
        /// point, and the serve call names the tracker's server.
        /// </summary>
        public MostReturnsUmpire() {
            playerTracker = new MostReturnsPlayerTracker();
            pointRules    = new PointRules();
            pointRules.BadService      += OnBadService;
            pointRules.BallHit         += OnBallHit;
            pointRules.Foul            += OnFoul;
            pointRules.GoodReturn      += OnGoodReturn;
            pointRules.GoodService     += OnGoodService;
            pointRules.Hung            += p => OnHung();
            pointRules.LetService      += OnLetService;
            pointRules.ServeWhenReady  += p => OnServeWhenReady();
            pointRules.Winner          += OnWinner;
            pointRules.GetHitter       = () => playerTracker.Hitter;
            pointRules.GetReceiver     = () => playerTracker.Receiver;
            pointRules.GetServer       = () => playerTracker.Server;
            pointRules.Load();
        }

        /// <summary>
        /// The second player serves first, which matches PointComplete handing the serve to player2
        /// each time.
        /// </summary>
        public void MeetThePlayers(Player player1, Player player2) {
            playerTracker.MeetThePlayers(player1, player2);
            playerTracker.SetServer(player2);
        }

        /// <summary>
        /// Events pass straight to the rules, and any outcome comes back through the private
        /// handlers below.
        /// </summary>
        public void Observe(IUmpireEvent umpireEvent) { pointRules.HandleEvent(umpireEvent); }

        public void Play() { pointRules.Reset(); }

        void OnBadService(Player player) { BadService(player); }

        /// <summary>
        /// Keeps the tracker's roles in step with each hit, and throws if the wrong player hit.
        /// </summary>
        void OnBallHit(Player player) { playerTracker.BallHit(player); }

        /// <summary>
        /// The Foul event is raised before the point closes, so its listeners still see the rally's
        /// hitter and receiver.
        /// </summary>
        void OnFoul(Player player) {
            Foul(player);
            OnPointComplete();
        }

        void OnGoodReturn(Player player) { GoodReturn(player); }

        void OnGoodService(Player player) { GoodService(player); }

        void OnHung() { ReplayPoint(); }

        void OnLetService(Player player) { LetService(player); }

        /// <summary>
        /// This runs only after a foul or a winner. The tracker resets the server and roles before
        /// PointComplete is raised, so listeners to that event see the next point's server.
        /// </summary>
        void OnPointComplete() {
            playerTracker.PointComplete();
            PointComplete();
        }

        void OnServeWhenReady() { ServeWhenReady(playerTracker.Server); }

        void OnWinner(Player player) {
            Winner(player);
            OnPointComplete();
        }

        static void LogEvent(string name) {
        }
    }
}
