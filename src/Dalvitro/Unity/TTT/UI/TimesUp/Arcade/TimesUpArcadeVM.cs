/*
 * Holds what an arcade time's-up screen shows once a run ends: the player's formatted current
 * score, whether it beats their best, friend and global score collections, and the quit, event
 * index and title settings. Every value is set once in the constructor and is read-only from
 * outside.
 */
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Scenes.Dev;

namespace Dalvitro.Unity.TTT.UI.TimesUp.Arcade
{
    public class TimesUpArcadeVM
    {
        #region Properties (8)

        public bool DisplayQuitButton
        {
            get;
            private set;
        }

        public int EventIndex
        {
            get;
            private set;
        }

        public string EventTitle
        {
            get;
            private set;
        }

        public ICollection<IArcadePlayerScore> Friends
        {
            get;
            private set;
        }

        public ICollection<IArcadePlayerScore> GlobalPlayers
        {
            get;
            private set;
        }

        public bool IsPersonalBest
        {
            get;
            private set;
        }

        public IArcadePlayerScore Player
        {
            get;
            private set;
        }

        public string PlayerCurrentScore
        {
            get;
            private set;
        }

        #endregion Properties

        #region Constructors (1)

        public TimesUpArcadeVM(IArcadePlayerScore player, ICollection<IArcadePlayerScore> friends, ICollection<IArcadePlayerScore> globalPlayers, bool displayQuit, int eventIndex, string eventTitle)
        {
            // N0 adds group separators and no decimals, so 12345 shows as "12,345" under a culture
            // that groups with commas; player must not be null because it is read here.
            PlayerCurrentScore = player.CurrentScore.ToString("N0");
            // Strictly greater, so a current score equal to the best is not a personal best.
            IsPersonalBest = player.CurrentScore > player.BestScore;

            Player = player;
            Friends = friends;
            GlobalPlayers = globalPlayers;

            DisplayQuitButton = displayQuit;
            EventIndex = eventIndex;
            EventTitle = eventTitle;
        }

        #endregion Constructors 
    }
}
