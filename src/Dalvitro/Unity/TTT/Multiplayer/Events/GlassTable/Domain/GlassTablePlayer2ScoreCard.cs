/*
 * Holds player two's score. Each update replaces it outright rather than adding to it.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
    public class GlassTablePlayer2ScoreCard
    {
        public uint Score { get; private set; }

        public void UpdateWith(uint points)
        {
            Score = points;
        }
    }
}
