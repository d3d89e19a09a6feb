namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class MAB {
        #region Constructors

        public MAB(string player, string opponent, int playerScore, int opponentScore) {
            FB = player;
            HB = opponent;

            EB = playerScore;
            GB = opponentScore;
        }

        #endregion

        #region Properties

        public int EB { get; private set; }

        public string FB { get; private set; }

        public int GB { get; private set; }

        public string HB { get; private set; }

        #endregion
    }
}
