/*
 * Simulates a whole match without play. CB builds a BKD for the given sets and points, then awards
 * one point at a time to home or away using random rolls weighted by each side's DB strength. It
 * stops once the BKD's VB event fires and returns the AKD record handed to that BKD.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class NZC
    {
        private readonly Random random;

        public NZC() {
            this.random = new Random();
        }

        private static BKD CreateMatch(int sets, int points, EAD home, EAD away, AKD result) {
            BKD bkd = new BKD(sets, points);
            bkd.EC(home.CB, away.CB);
            bkd.FC(result);
            return bkd;
        }

        public TJD CB(
            int sets,
            int points,
            EAD home,
            EAD away)
        {
            AKD result = new AKD(sets, points);
            BKD bkd = NZC.CreateMatch(sets, points, home, away, result);
            bool finished = false;
            bkd.VB += player => finished = true;
            // The loop ends only when BKD raises VB, so it relies on BKD doing so once the match
            // is decided.
            while (!finished)
            {
                int winner = this.PickWinner(home.DB, away.DB);
                SFD scorer = winner == 1 ? home.CB : away.CB;
                bkd.DC(scorer);
            }

            return result;
        }

        private int PickWinner(float homeStrength, float awayStrength) {
            double roll = this.random.NextDouble();
            if (GK.BB(roll, (double) awayStrength, (double) homeStrength))
                return 1;
            if (GK.BB(roll, (double) homeStrength, (double) awayStrength))
                return 2;
            if (GK.MB(homeStrength, awayStrength, 2))
                return this.random.NextDouble() < 0.5 ? 1 : 2;
            // Worked example: with home at 0.8 and away at 0.6, num1 is 0.1, so home gets the
            // point when the new roll is below 0.4.
            if ((double) homeStrength > (double) awayStrength) {
                float num1 = (homeStrength - awayStrength) / 2f;
                return (double) this.random.NextDouble() < 0.5 - (double) num1 ? 1 : 2;
            }
            float num2 = (awayStrength - homeStrength) / 2f;
            return (double) this.random.NextDouble() < 0.5 - (double) num2 ? 2 : 1;
        }
    }
}
