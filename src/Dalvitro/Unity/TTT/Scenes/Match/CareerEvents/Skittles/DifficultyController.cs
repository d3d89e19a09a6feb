/*
 * Maps a level index to a difficulty band and never lets the stored difficulty drop. Below 11
 * gives VeryEasy, 11–12 Easy, 13–15 Medium, 16–18 Hard, and 19 and up SuperHard.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Skittles {
    public class DifficultyController {
        Difficulty difficulty;

        public Difficulty SetLevel(int level) {
            if (level < 11) {
                Difficulty = Difficulty.VeryEasy;
                return difficulty;
            }
        
            if (level < 13) {
                Difficulty = Difficulty.Easy;
                return difficulty;
            }

            if (level < 16) {
                Difficulty = Difficulty.Medium;
                return difficulty;
            }

            if (level < 19) {
                Difficulty = Difficulty.Hard;
                return difficulty;
            }

            Difficulty = Difficulty.SuperHard;
            return Difficulty.SuperHard;
        }

        Difficulty Difficulty {
            set {
                // A value that compares lower than the stored one is ignored, so after Hard has
                // been reached a later call with level 0 still returns Hard.
                if (value < difficulty) return;
                difficulty = value;
            }
        }
    }
}
