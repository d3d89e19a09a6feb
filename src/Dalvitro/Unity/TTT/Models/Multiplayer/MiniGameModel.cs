/*
 * Sets up one mini-game between two players with bestOf fixed at 0, which also gives each player
 * zero time-outs and sends both results objects to the default branches of their bonus switches.
 * The results objects and the score card are built first, because each MatchPlayer constructor
 * binds itself to its results object and takes its side of the score card. Only player one's
 * results receive the skin repository.
 */
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Models.Repositories;

namespace Dalvitro.Unity.TTT.Models.Multiplayer
{
    public class MiniGameModel
    {
        public ArenaData Arena { get; private set; }
        public IMatchPlayer1 Player1 { get; private set; }
        public IMatchPlayer2 Player2 { get; private set; }
        public MatchResults Results { get; private set; }
        public MatchScoreCard ScoreCard { get; private set; }

        private readonly VersusMatchResultsPlayer1 p1Results;
        private readonly VersusMatchResultsPlayer2 p2Results;

        public MiniGameModel(IPlayer player1, IPlayer player2, IBatSkinRepo skinRepo, ILuckyDipRepo luckyDipRepo)
        {
            const int bestOf = 0;

            this.p1Results = new VersusMatchResultsPlayer1(skinRepo, luckyDipRepo, bestOf);
            this.p2Results = new VersusMatchResultsPlayer2(luckyDipRepo, bestOf);
            this.Results = new MatchResults(this.p1Results, this.p2Results);
            this.ScoreCard = new MatchScoreCard();
            this.Player1 = new MatchPlayer1(player1, this.ScoreCard.Player1, this.p1Results, bestOf, player1.BestBatId);
            this.Player2 = new MatchPlayer2(player2, this.ScoreCard.Player2, this.p2Results, bestOf, player2.BestBatId);
            this.Arena = ArenaData.DgOne;
        }
    }
}
