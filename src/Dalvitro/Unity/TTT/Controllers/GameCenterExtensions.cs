/*
 * Extension methods on IReport that give each leaderboard its own named method, so callers report
 * a score without repeating its identifier string. Every method passes its int value unchanged to
 * IReport.HighScore, together with one fixed identifier. No method checks, clamps or converts the
 * value, and when the report is a NullReport every call does nothing.
 */
using Dalvitro.Unity.TTT.Interfaces.GameServices;
namespace Dalvitro.Unity.TTT.Controllers
{
    public static class GameCenterExtensions
    {
        /// <summary>
        /// Which board receives the score depends only on the identifier string, not on the method
        /// name, so a changed string sends scores to a different board. Numbered pairs such as 1
        /// and 2 differ only in that string.
        /// </summary>
        public static void Leaderboard_AccuracyZones1(this IReport report, int value)
        {
            report.HighScore("AZ1", value);
        }
        public static void Leaderboard_AccuracyZones2(this IReport report, int value)
        {
            report.HighScore("AZ2", value);
        }
        /// <summary>
        /// Each half-table number has two boards, one for the high score and one for the maximum
        /// multiplier, and the caller supplies a separate value for each.
        /// </summary>
        public static void Leaderboard_HalfTable1_HighScore(this IReport report, int value)
        {
            report.HighScore("HT1_HS", value);
        }
        public static void Leaderboard_HalfTable1_MaxMultiplier(this IReport report, int value)
        {
            report.HighScore("HT1_MM", value);
        }
        public static void Leaderboard_HalfTable2_HighScore(this IReport report, int value)
        {
            report.HighScore("HT2_HS", value);
        }
        public static void Leaderboard_HalfTable2_MaxMultiplier(this IReport report, int value)
        {
            report.HighScore("HT2_MM", value);
        }
        public static void Leaderboard_LittleHouse1(this IReport report, int value)
        {
            report.HighScore("LH1", value);
        }
        public static void Leaderboard_LittleHouse2(this IReport report, int value)
        {
            report.HighScore("LH2", value);
        }
        public static void Leaderboard_MostReturns1(this IReport report, int value)
        {
            report.HighScore("MR1", value);
        }
        public static void Leaderboard_MostReturns2(this IReport report, int value)
        {
            report.HighScore("MR2", value);
        }
        public static void Leaderboard_Skittles1(this IReport report, int value)
        {
            report.HighScore("SK1", value);
        }
        public static void Leaderboard_Skittles2(this IReport report, int value)
        {
            report.HighScore("SK2", value);
        }
        public static void Leaderboard_Squares1(this IReport report, int value)
        {
            report.HighScore("SQ1", value);
        }
        public static void Leaderboard_Squares2(this IReport report, int value)
        {
            report.HighScore("SQ2", value);
        }
    }
}
