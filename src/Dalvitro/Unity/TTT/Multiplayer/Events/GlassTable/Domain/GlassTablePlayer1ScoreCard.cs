/*
 * Scores player one's hits with a streak multiplier. Each hit raises the multiplier before it
 * scores, and a miss resets it to zero.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
    public class GlassTablePlayer1ScoreCard
    {
        public byte Multiplier { get; private set; }
        public uint Score { get; private set; }

        public void Missed()
        {
            Multiplier = 0;
        }

        public void UpdateWith(byte points)
        {
            // For example, two 25-point hits in a row score 25·1 + 25·2 = 75. The byte multiplier
            // wraps to 0 after 255.
            Multiplier++;
            Score += (uint) points*Multiplier;
        }
    }
}
