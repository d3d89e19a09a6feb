/*
 * Applies match rules to a GJD score. Each public player method updates the player's and the
 * opponent's sides, and the point-scoring methods then check for game point and game end and raise
 * the matching events. EC must supply both players and FC the score before any player method runs,
 * because SideOf and the checks read them. Players are told apart only by reference equality with
 * the first player. Thresholds come from WGD: JB and KB bound the game-point checks, GB and LB
 * decide game end, and HB and IB are used at match level.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class HJD {
        private readonly WGD settings;

        private VED firstPlayer;
        private VED secondPlayer;
        private GJD score;


        /// <summary>
        /// Wraps the two integers in an XGD.
        /// </summary>
        public HJD(int firstSetting, int secondSetting) : this(new XGD(firstSetting, secondSetting)) {
        }
        public HJD(WGD settings) {
            this.settings = settings;
        }

        /// <summary>
        /// Each event starts with an empty handler, so it can be raised without subscribers and
        /// without a null check.
        /// </summary>
        public event LJD SB = delegate { };
        public event LJD TB = delegate { };
        public event LJD UB = delegate { };
        public event LJD VB = delegate { };
        public event LJD WB = delegate { };
        public event LJD XB = delegate { };
        public event LJD YB = delegate { };

        public void ZB(VED player) {
            this.SideOf(player).KB();
        }
        public void AC(VED player) {
            this.SideOf(player).JB();
            this.OpponentOf(player).LB();
        }
        /// <summary>
        /// The player's action gives a point to the opponent: the player's own side bumps EJD.LB
        /// and EJD.IB, and the opponent scores. Evaluation then runs for the other player, chosen
        /// by reference. If the given player is not the first player, the first player is chosen.
        /// </summary>
        public void BC(VED player) {
            this.SideOf(player).MB();
            this.SideOf(player).QB();
            this.OpponentOf(player).SB();

            this.Evaluate(ReferenceEquals(player, this.firstPlayer) ? (this.secondPlayer) : (this.firstPlayer));
        }
        public void CC(VED player) {
            this.SideOf(player).NB();
        }
        /// <summary>
        /// OB must run before SB, because SB clears the mark. Swapped, a mark set by CC would never
        /// reach EJD.HB.
        /// </summary>
        public void DC(VED player) {
            this.OpponentOf(player).QB();
            this.SideOf(player).OB();
            this.SideOf(player).SB();

            this.Evaluate(player);
        }

        public void EC(VED first, VED second) {
            this.firstPlayer = first;
            this.secondPlayer = second;
        }
        public void FC(GJD score) {
            this.score = score;
        }




        /// <summary>
        /// Rules are tried in order and the first match wins. With JB 3 and KB 6: 3–1 announces
        /// game point for the first side; 3–3 raises YB; 4–3 announces for the first side through
        /// the one-point-lead rule; 6–6 raises XB; 4–4 raises nothing; any count above 6 stops all
        /// checks.
        /// </summary>
        private void CheckGamePoint(VED player) {
            int firstPoints;
            int secondPoints;

            firstPoints = this.score.FB.EB;
            secondPoints = this.score.GB.EB;

            if(firstPoints < this.settings.JB && secondPoints < this.settings.JB) {
                return;
            }

            if(firstPoints > this.settings.KB || secondPoints > this.settings.KB) {
                return;
            }

            if(firstPoints == this.settings.JB && secondPoints < this.settings.JB) {
                this.AnnounceFirstGamePoint();

                return;
            }

            if(secondPoints == this.settings.JB && firstPoints < this.settings.JB) {
                this.AnnounceSecondGamePoint();

                return;
            }

            if(firstPoints == this.settings.JB && secondPoints == this.settings.JB) {
                this.YB(player);

                return;
            }

            if(firstPoints == secondPoints + 1) {
                this.AnnounceFirstGamePoint();

                return;
            }

            if(secondPoints == firstPoints + 1) {
                this.AnnounceSecondGamePoint();

                return;
            }

            if(firstPoints == this.settings.KB && secondPoints == this.settings.KB) {
                this.XB(player);
            }
        }
        /// <summary>
        /// When neither side has reached LB, the game goes on (WB). Otherwise a side wins by
        /// reaching GB exactly or by leading by two or more, for example 5–3. A one-point lead such
        /// as 5–4 falls through to WB.
        /// </summary>
        private void CheckGameEnd(VED player) {
            if(this.score.FB.EB < this.settings.LB && this.score.GB.EB < this.settings.LB) {
                this.WB(player);

                return;
            }

            if(this.score.FB.EB == this.settings.GB) {
                this.LoseGame(this.score.GB);

                this.WinGame((this.firstPlayer), this.score.FB, this.score.GB);

                return;
            }

            if(this.score.GB.EB == this.settings.GB) {
                this.LoseGame(this.score.FB);

                this.WinGame((this.secondPlayer), this.score.GB, this.score.FB);

                return;
            }

            if(this.score.FB.EB >= (this.score.GB.EB) + 2) {
                this.LoseGame(this.score.GB);

                this.WinGame((this.firstPlayer), this.score.FB, this.score.GB);

                return;
            }

            if(this.score.GB.EB >= (this.score.FB.EB) + 2) {
                this.LoseGame(this.score.FB);

                this.WinGame((this.secondPlayer), this.score.GB, this.score.FB);

                return;
            }

            this.WB(player);
        }
        /// <summary>
        /// Game point is checked first, before CheckGameEnd can zero the points through PB and RB.
        /// </summary>
        private void Evaluate(VED player) {
            this.CheckGamePoint(player);
            this.CheckGameEnd(player);
        }

        private void LoseGame(GJD.FJD side) {
            side.PB();
        }
        /// <summary>
        /// Uses the first side's games won so far: if they equal settings.IB, UB is raised;
        /// otherwise SB is raised.
        /// </summary>
        private void AnnounceFirstGamePoint() {
            if(this.score.FB.DB.GB == this.settings.IB) {
                this.UB(this.firstPlayer);

                return;
            }

            this.SB(this.firstPlayer);
        }
        private void AnnounceSecondGamePoint() {
            if(this.score.GB.DB.GB == this.settings.IB) {
                this.UB(this.secondPlayer);

                return;
            }

            this.SB(this.secondPlayer);
        }
        /// <summary>
        /// winner.RB runs first, so the new win is counted. With HB 2: wins going from 1–1 to 2–1
        /// raise VB, while going from 0–1 to 1–1 raises TB.
        /// </summary>
        private void WinGame(VED player, GJD.FJD winner, GJD.FJD loser) {
            bool matchWon;

            winner.RB();

            matchWon = winner.DB.GB > loser.DB.GB &&
                       winner.DB.GB >= this.settings.HB;

            if(true == matchWon) {
                this.VB(player);

                return;
            }

            this.TB(player);
        }

        /// <summary>
        /// Compares by reference only; a null or unknown player maps to the second side.
        /// </summary>
        private GJD.FJD SideOf(VED player) {
            if(ReferenceEquals(player, this.firstPlayer)) {
                return this.score.FB;
            }

            return this.score.GB;
        }
        private GJD.FJD OpponentOf(VED player) {
            if(ReferenceEquals(player, this.firstPlayer)) {
                return this.score.GB;
            }

            return this.score.FB;
        }
    }
}
