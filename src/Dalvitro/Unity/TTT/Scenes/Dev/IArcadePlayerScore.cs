/*
 * Named arcade score record: a read-only current score, a settable best score and score list, and
 * AddCurrentScore to add an int score.
 */
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Scenes.Dev
{
    public interface IArcadePlayerScore
    {
        string Name { get; }
        int BestScore { get; set; }
        int CurrentScore { get; }
        List<int> Scores { get; set; }

        void AddCurrentScore(int score);
    }
}
