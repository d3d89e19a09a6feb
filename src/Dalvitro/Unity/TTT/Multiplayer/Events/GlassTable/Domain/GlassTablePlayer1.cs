/*
 * Player one's glass-table player: the shared GlassTablePlayer base plus a fresh
 * GlassTablePlayer1ScoreCard that tracks a streak multiplier and score.
 */
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Models.Repositories;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
    public class GlassTablePlayer1 : GlassTablePlayer
    {
        public GlassTablePlayer1(IPlayer player, GlassTableResultsPlayer results) : base(player, results )
        {
            ScoreCard = new GlassTablePlayer1ScoreCard();
        }
        public GlassTablePlayer1ScoreCard ScoreCard { get; private set; }
    }

}
