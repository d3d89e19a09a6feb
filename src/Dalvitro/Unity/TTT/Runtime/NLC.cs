/*
 * Runs the knockout that follows the group stage: it builds an LLC bracket from the group tables,
 * shows it through a VMC view, and advances the bracket when the player's match ends. On a win, DC
 * knocks out the player's opponent, settles the other matches of the round, advances the bracket
 * and shows the view for round 2 or 3, or calls onWon once no round is left; CC just calls onLost.
 * KC saves the bracket, the view stage from view.BN() and whether group tables are held. The long
 * constructor restores from that state.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    using System;
    using System.Collections.Generic;
    using BD;
    using Dto;
    using UnityEngine;

    public sealed class NLC : VKC, IDisposable {
        private readonly YUB context;
        private readonly Action onLost;
        private readonly Action onWon;
        private readonly Action<YED, UY> onPlayMatch;
        private readonly Action onClose;
        private IList<MCB> groupTables;
        private LLC knockout;
        private VMC view;
        public NLC(OCB source, QTD state, IList<MCB> tables, YUB context, Action onClose, Action<YED, UY> onPlayMatch, Action onLost, Action onWon) : this(context, onClose, onPlayMatch, onLost, onWon) {
            if (state.AB != null) {
                knockout = new LLC(source, state.AB);
            }

            if (state.CB) {
                groupTables = tables;
            }

            // With no saved view stage, the bracket is restored but no view is shown.
            if (state.BB == null) {
                return;
            }

            // BB holds what view.BN() returned when KC saved; 2 rebuilds round one from the group
            // tables through CD, while 3 and 4 redraw later rounds from the restored bracket.
            switch (state.BB.Value) {
                case 2:
                    // CD replaces any bracket restored above with a fresh one built from tables.
                    MC.EB(_ => CD(tables, _))
                      .GB(BD)
                      .FB(null);

                    break;

                case 3:
                    this.ShowSecondRound();

                    break;

                case 4:
                    this.ShowThirdRound();

                    break;

                default:
                    throw new InvalidOperationException("Unrecognised Knockout Vertical Visualisation: " + state.BB);
            }
        }

        /// <summary>
        /// Leaves knockout, view and groupTables null, so CD has to run before the members that
        /// read them.
        /// </summary>
        public NLC(YUB context, Action onClose, Action<YED, UY> onPlayMatch, Action onLost, Action onWon) {
            this.context = context;
            this.onClose = onClose;
            this.onPlayMatch = onPlayMatch;
            this.onLost = onLost;
            this.onWon = onWon;
        }

        public QCB AD {
            get {
                return knockout.JB;
            }
        }

        public bool AC {
            get {
                return knockout.NB;
            }
        }

        /// <summary>
        /// Reads JB of the current round's FB match; PlayMatch turns its PB into the YED passed to
        /// onPlayMatch.
        /// </summary>
        public UKC BC {
            get {
                return knockout.JB.FB.JB;
            }
        }

        public void BD(Action onDone) {
            MC.EB(view.RM)
              .GB(Dalvitro.Unity.TTT.Runtime.BD.YC.IB)
              .FB(null);
        }

        public void Dispose() {
            UJ.AB(view);
        }

        public void CC(ZID result) {
            onLost.Invoke();
        }

        /// <summary>
        /// With 8 entrants there are 3 rounds: winning round 1 moves KB to 2 and shows the
        /// second-round view, winning round 2 moves it to 3 and shows the third-round view, and
        /// winning round 3 finds MB false and calls onWon.
        /// </summary>
        public void DC(ZID result) {
            EliminatePlayerOpponent();

            if (!knockout.MB) {
                onWon.Invoke();

                return;
            }

            // The other matches are settled before OB because OB seeds the next round from the
            // current round's winners; both steps use KB before it is incremented.
            ResolveRemainingMatches();
            knockout.OB();

            if (knockout.KB == 2) {
                ShowSecondRound();
            } else if (knockout.KB == 3) {
                ShowThirdRound();
            }
        }

        public void CD(IList<MCB> tables, Action onDone) {
            groupTables = tables;
            var entrants = new List<UKC>();
            int? playerSeed = null;

            // There is one entrant per table, so LLC needs the table count to be a power of two;
            // if several tables have WB set, the last one's XB is used.
            foreach (var table in tables) {
                entrants.Add(table.ZB());

                if (table.WB) {
                    playerSeed = table.XB;
                }
            }

            if (playerSeed == null) {
                throw new InvalidOperationException("Could not find player in players entering vertical knockout from group stage.");
            }

            knockout = new LLC(entrants);

            var bracket = NNC.PB(context,
                                 playerSeed.Value,
                                 knockout.JB.FB.IB,
                                 tables,
                                 knockout.JB.GB);

            view = new VMC(bracket, onClose, () => {}, PlayMatch);

            view.YM(onDone);
        }

        public QTD KC() {
            var state = new QTD();
            state.AB = knockout == null ? null : knockout.PB();
            state.BB = view == null ? null : view.BN();
            // CB records only whether group tables were held; the load constructor takes the
            // tables themselves from its tables argument.
            state.CB = groupTables != null;

            return state;
        }

        private void ShowThirdRound() {
            // Needs rounds 1 to 3 built and groupTables set; GB[0] is the only match read from
            // round 3.
            var bracket = NNC.RB(context,
                                 knockout.LB[2].FB.IB,
                                 groupTables,
                                 knockout.LB[1].GB,
                                 knockout.LB[2].GB,
                                 knockout.LB[3].GB[0]);

            view = new VMC(bracket, onClose, () => {}, PlayMatch);

            MC.EB(view.AN)
              .GB(view.TM)
              .GB(Dalvitro.Unity.TTT.Runtime.BD.YC.IB)
              .FB(null);
        }

        private void ShowSecondRound() {
            // Needs rounds 1 and 2 built and groupTables set.
            var bracket = NNC.QB(context,
                                 knockout.LB[1].FB.IB,
                                 knockout.LB[2].FB.IB,
                                 groupTables,
                                 knockout.LB[1].GB,
                                 knockout.LB[2].GB);

            view = new VMC(bracket, onClose, () => {}, PlayMatch);

            MC.EB(view.ZM)
              .GB(view.SM)
              .GB(Dalvitro.Unity.TTT.Runtime.BD.YC.IB)
              .FB(null);
        }

        private void PlayMatch(UY options) {
            var player = YED.AC(BC.PB);
            onPlayMatch.Invoke(player, options);
        }

        private void ResolveRemainingMatches() {
            foreach (var match in knockout.JB.GB) {
                if (match.HB) {
                    continue;
                }

                // Matches with GB set resolve to match.LB(); otherwise Random.Range(0, 2) picks
                // index 0 or 1 of KB with equal odds, since its integer upper bound is exclusive.
                var entrant = match.GB
                    ? match.LB()
                    : match.KB[UnityEngine.Random.Range(0, 2)];

                entrant.WB(knockout.KB);
            }
        }

        private void EliminatePlayerOpponent() {
            var match = knockout.JB.FB;

            // Whichever of the two entrants does not have TB set gets WB with the current round
            // index.
            if (match.KB[0].TB) {
                match.KB[1].WB(knockout.KB);
            } else {
                match.KB[0].WB(knockout.KB);
            }
        }
    }
}
