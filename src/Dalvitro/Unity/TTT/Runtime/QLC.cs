/*
 * Runs a league stage in which an MCB table holds the standings, an RYC fixture list steps through
 * rounds, and a WMC view shows either the next fixture or the final standings. PlayMatch first
 * simulates every other fixture in the current set through WB and then calls onPlayMatch. UB
 * records the player's result and sets QB. TB either moves to the next fixture or, when none
 * remain, shows the standings, whose callback FinishLeague reports first place through onWon or
 * any other place through onFinishedPlace. VB saves the table, players, fixtures and view stage
 * for the first constructor.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    using System;
    using System.Linq;
    using BD;
    using Dto;
    using UnityEngine;

    public sealed class QLC : IDisposable {
        /// <summary>
        /// Passed together with simulationFirstArgument to TYC.CB for every simulated fixture.
        /// </summary>
        private readonly int simulationSecondArgument;

        private readonly YUB context;

        private readonly int simulationFirstArgument;
        private readonly MCB table;
        private readonly Action<int> onFinishedPlace;
        private readonly Action onWon;
        private readonly UKC[] players;
        private readonly Action<YED, UY> onPlayMatch;

        private readonly Action onClose;

        private readonly MYC fixtures;
        private WMC view;
        private bool isChampion;
        public QLC(RTD state, YUB context, int firstArgument, int secondArgument, Action onClose, Action<YED, UY> onPlayMatch, Action onWon, Action<int> onFinishedPlace) {
            this.context = context;
            this.simulationFirstArgument = firstArgument;
            this.simulationSecondArgument = secondArgument;

            this.onClose = onClose;
            this.onPlayMatch = onPlayMatch;
            this.onWon = onWon;
            this.onFinishedPlace = onFinishedPlace;

            var source = new OCB(state.EB);
            this.players = source.CB.ToArray();
            this.table = new MCB(source, state.BB);
            this.fixtures = new RYC(source, state.CB);

            // Without a saved view stage, nothing is shown until TB runs.
            if (state.DB == null) {
                return;
            }

            // DB holds what view.BN() returned when VB saved, cast to XMC: CB shows the next
            // fixture again and DB shows the final standings.
            switch ((XMC)state.DB) {
                case XMC.CB:
                    this.ShowNextFixture();

                    break;

                case XMC.DB:
                    this.ShowFinalStandings();

                    break;

                default:
                    throw new InvalidOperationException("Unrecognised League Table: " + state.DB);
            }
        }

        public QLC(YUB context, int firstArgument, int secondArgument, UKC[] players, Action onClose, Action<YED, UY> onPlayMatch, Action onWon, Action<int> onFinishedPlace) {
            this.context = context;
            this.simulationFirstArgument = firstArgument;
            this.simulationSecondArgument = secondArgument;
            this.players = players;

            this.onClose = onClose;
            this.onPlayMatch = onPlayMatch;
            this.onWon = onWon;
            this.onFinishedPlace = onFinishedPlace;

            this.table = new MCB(0, players);
            this.fixtures = new RYC(players);
            // Moves onto the first fixture so that PB and RB are usable right away; the loading
            // constructor does not call JB and uses the saved fixture state.
            this.fixtures.JB();
        }

        public QYC PB {
            get {
                return this.fixtures.LB;
            }
        }

        public bool QB {
            get {
                return this.isChampion;
            }
            private set {
                this.isChampion = value;
            }
        }

        /// <summary>
        /// The DB side of the current fixture; PlayMatch builds the YED it passes on from this
        /// side's PB.
        /// </summary>
        public UKC RB {
            get {
                return this.fixtures.LB.DB;
            }
        }

        public void SB(Action onDone) {
            this.view.XN(onDone);
        }

        public void TB() {
            if (this.fixtures.MB) {
                this.fixtures.JB();
                this.ShowNextFixture();
            } else {
                this.ShowFinalStandings();
            }
        }

        public void Dispose() {
            UJ.AB(this.view);
        }

        /// <summary>
        /// Result FB goes to the CB side and GB to the DB side, and the standings are then read
        /// from table.EC(). QB ends true only after the last fixture with the TB entry at index 0;
        /// if no entry has TB, FindIndex gives -1 and QB stays false.
        /// </summary>
        public void UB(ZID result) {
            this.PB.CB.VB.PB(result.FB);
            this.PB.DB.VB.PB(result.GB);

            var standings = this.table.EC().ToList();
            var position = standings.FindIndex(_ => _.TB);

            this.QB = !this.fixtures.MB && position == 0;
        }

        public RTD VB() {
            var state = new RTD();
            state.BB = this.table.BC();
            state.EB = this.players.Select(_ => _.XB()).ToArray();
            state.CB = this.fixtures.QB();
            state.DB = this.view == null ? null : this.view.BN();

            return state;
        }

        /// <summary>
        /// Every fixture in fixtures.KB except PB gets a simulated result; each side is looked up
        /// with PPB.KD by its PB and wrapped in a KZC with its UC.
        /// </summary>
        public void WB() {
            var simulator = new TYC();

            foreach (var fixture in this.fixtures.KB) {
                if (fixture == this.PB) {
                    continue;
                }

                var home = PPB.KD(fixture.CB.PB);
                var away = PPB.KD(fixture.DB.PB);
                var homeEntry = new KZC(new YED(home), home.UC);
                var awayEntry = new KZC(new YED(away), away.UC);
                // FB is recorded for the home side and GB for the away side, the same split UB
                // uses for the current fixture.
                var result = simulator.CB(this.simulationFirstArgument, this.simulationSecondArgument, homeEntry, awayEntry);
                fixture.CB.VB.PB(result.FB);
                fixture.DB.VB.PB(result.GB);
            }
        }

        /// <summary>
        /// Acts only on PB's two sides and leaves the fixtures simulated by WB as they are.
        /// </summary>
        public void XB() {
            this.QB = false;
            this.PB.CB.VB.NB();
            this.PB.DB.VB.NB();
        }

        private void ShowNextFixture() {
            this.view = WMC.TN(this.onClose,
                               _ => this.PlayMatch(_),
                               this.table,
                               this.context.JB,
                               this.fixtures.PB);

            MC.EB(_ => this.view.YN(this.PB, _))
              .GB(_ => this.view.VN(_))
              .GB(Dalvitro.Unity.TTT.Runtime.BD.YC.IB)
              .FB(null);
        }

        private void ShowFinalStandings() {
            this.view = WMC.UN(this.onClose, FinishLeague, this.table, this.context.JB);

            MC.EB(_ => this.view.ZN(_))
              .GB(_ => this.view.WN(_))
              .GB(Dalvitro.Unity.TTT.Runtime.BD.YC.IB)
              .FB(null);
        }

        private void FinishLeague() {
            var standings = this.table.EC().ToList();
            var position = standings.FindIndex(_ => _.TB);

            // Index 0 means first place and goes to onWon; otherwise the 0-based index becomes a
            // place number, so index 2 reports 3.
            if (position == 0) {
                this.onWon();
            } else {
                this.onFinishedPlace(position + 1);
            }
        }

        private void PlayMatch(UY options) {
            var player = YED.AC(this.RB.PB);

            // The other fixtures are simulated first, so their results are already recorded when
            // onPlayMatch is invoked.
            WB();

            this.onPlayMatch(player, options);
        }
    }
}
