namespace Dalvitro.Unity.TTT.Runtime
{
    using System.Linq;

    /// <summary>
    /// Updates player medals according to their performance
    /// </summary>
    public sealed class EX
    {
        /// Player medal container
        private readonly QAB medals;

        /// <summary>
        /// Initializes a new instance of the <see cref="EX"/> class.
        /// </summary>
        /// <param name="playerMedals">Player medals</param>
        public EX(QAB playerMedals)
        {
            medals = playerMedals;
        }

        /// <summary>
        /// Checks if the player gets any medals from their score
        /// </summary>
        /// <param name="score">Score the player got</param>
        /// <param name="threshold">Score required for the medal</param>
        /// <param name="medalId">Medal Id</param>
        /// <param name="awarded">True if the player got the medal</param>
        /// <param name="medal">The medal which was picked</param>
        public void DB(uint score, GX threshold, ushort medalId, out bool awarded, out ushort? medal)
        {
            // A null threshold always means no medal is awarded.
            if (threshold != null && score >= threshold.CB)
            {
                PAB picked = PickMedal(medalId);

                // A medal is awarded only when the picked one is still available; the fallback
                // pick reports its id without awarding it.
                awarded = picked.NB == PAB.OAB.AB;

                if (awarded)
                {
                    // Awarding changes the medal's state, so it cannot be picked as available
                    // again.
                    picked.SB();
                }

                medal = picked.IB;
            }
            else
            {
                awarded = false;
                medal = null;
            }
        }

        /// <summary>
        /// Picks a random available medal, weighted per medal.
        /// </summary>
        /// <param name="medalId">Medal Id left out when no medal is available</param>
        /// <returns>The medal container</returns>
        private PAB PickMedal(ushort medalId)
        {
            // The medal list is queried once here and again in the fallback, so both calls must
            // return the same set.
            PAB[] available = medals.IB().Where(c => c.NB == PAB.OAB.AB).ToArray();
            if (available.Length == 0)
            {
                // When none is available, a medal is drawn from those not in state BB, excluding
                // the given id.
                return BK.BB(medals.IB()
                    .Where(c => c.NB != PAB.OAB.BB && c.IB != medalId));
            }

            NC<PAB>[] weighted = available
                .Select(c => new NC<PAB>(c.KB, c))
                .ToArray();

            // The pick is weighted by each medal's KB value.
            return new SC<PAB>(weighted).DB();
        }
    }
}
