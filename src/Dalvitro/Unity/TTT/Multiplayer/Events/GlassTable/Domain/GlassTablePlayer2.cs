/*
 * Player two's glass-table player: the shared GlassTablePlayer base plus a fresh
 * GlassTablePlayer2ScoreCard that holds a reported score.
 */
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Models.Repositories;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
    public class GlassTablePlayer2 : GlassTablePlayer
    {
        public GlassTablePlayer2(IPlayer player, GlassTableResultsPlayer results) : base(player, results )
        {
            ScoreCard = new GlassTablePlayer2ScoreCard();
        }
        public GlassTablePlayer2ScoreCard ScoreCard { get; private set; }
    }
}
