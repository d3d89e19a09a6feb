/*
 * Tracks a single-elimination bracket as an array of rounds indexed from 1, with slot 0 left
 * empty, plus a current round index KB. A new bracket builds round 1 from the entrants. OB then
 * builds each next round from the current round's winners until KB reaches the round count. PB
 * saves the index, the round count, the built rounds and the player ids, and the first constructor
 * reads them back in the same layout.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Dto;
    using UnityEngine;

    public sealed class LLC {
        private readonly int roundCount;
        private readonly IList<UKC> players;
        private QCB currentRound;
        private int currentRoundIndex;
        private QCB[] rounds;
        public LLC(OCB source, OTD state) {
            this.players = source.EB(state.FB);
            this.roundCount = state.DB;
            this.KB = state.CB;
            // The array has roundCount + 1 slots so that round numbers index it directly; for
            // example, 3 rounds use LB[1] to LB[3].
            this.LB = new QCB[this.roundCount + 1];

            for (var index = 0; index < state.EB.Length; ++index) {
                // PB drops null slots when saving, so the i-th saved round is round i + 1; slots
                // after the last saved round stay null.
                this.LB[index + 1] = new QCB(source, state.EB[index]);
            }

            this.JB = this.LB[this.KB];
        }

        public LLC(IList<UKC> entrants) {
            this.players = entrants;
            this.roundCount = GetRoundCount(entrants);
            this.LB = new QCB[this.roundCount + 1];
            // KB starts at 0, so this makes it 1, the first round.
            this.KB++;
            this.JB = this.LB[this.KB] = new QCB(this.KB, entrants);
        }

        /// <summary>
        /// The round count is log2 of the entrant count: 8 entrants give 3, while 6 give about
        /// 2.58, which fails the integer check and throws.
        /// </summary>
        private static int GetRoundCount(ICollection<UKC> entrants) {
            var exact = Math.Log(entrants.Count) / Math.Log(2);
            var count = (int)exact;
            if (exact != count) {
                throw new InvalidOperationException("The number of players must result in an integer number of rounds.");
            }

            return count;
        }

        /// <summary>
        ///   Gets the current round.
        /// </summary>
        public QCB JB {
            get {
                return currentRound;
            }
            private set {
                currentRound = value;
            }
        }

        /// <summary>
        ///   Gets the index of the current round.
        /// </summary>
        public int KB {
            get {
                return currentRoundIndex;
            }
            private set {
                currentRoundIndex = value;
            }
        }

        /// <summary>
        ///   Gets all rounds (including the previous and the current).
        /// </summary>
        public QCB[] LB {
            get {
                return rounds;
            }
            private set {
                rounds = value;
            }
        }

        /// <summary>
        /// True while at least one round remains after the current one; OB needs this, since LB has
        /// no slot past roundCount.
        /// </summary>
        public bool MB {
            get {
                return KB < roundCount;
            }
        }

        /// <summary>
        ///   Gets a value indicating whether we're at the final stage of the knockout.
        /// </summary>
        public bool NB {
            get {
                return KB == roundCount;
            }
        }

        /// <summary>
        /// HB reads the current round's winners to seed the next round, so those matches must be
        /// decided before this call.
        /// </summary>
        public void OB() {
            var winners = JB.HB();
            KB++;
            JB = LB[KB] = new QCB(KB, winners);
        }

        public OTD PB() {
            var state = new OTD();
            state.CB = KB;
            state.DB = roundCount;
            state.EB = LB.Where(_ => _ != null).Select(_ => _.IB()).ToArray();
            state.FB = players.Select(_ => _.PB).ToArray();

            return state;
        }
    }
}
