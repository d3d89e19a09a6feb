/*
 * Holds a snapshot of two names and their scores; every value is fixed by the constructor, since
 * the private setters are used nowhere else in the class.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class MAB {
        #region Constructors

        public MAB(string player, string opponent, int playerScore, int opponentScore) {
            Player = player;
            Opponent = opponent;

            PlayerScore = playerScore;
            OpponentScore = opponentScore;
        }

        #endregion

        #region Properties

        public int PlayerScore { get; private set; }

        public string Player { get; private set; }

        public int OpponentScore { get; private set; }

        public string Opponent { get; private set; }

        #endregion
    }
}
