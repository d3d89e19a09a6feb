/*
 * Backs the pause screen. Two factory methods build it for a full match or for a mini game, and
 * the constructor stays private so one of them must be used. The nested types hold no state of
 * their own: each property reads or writes Settings directly, scaling values by 10 where shown, so
 * changes take effect at once. Audio is only set up for mini games.
 */
using System;
using Dalvitro.Unity.TTT.Data;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Models.Repositories;

namespace Dalvitro.Unity.TTT.Scenes.Match.ViewModels
{
    public class PauseViewModel : IDisposable
    {
        /// <summary>
        /// A match view model keeps the MatchDetails and leaves Audio null.
        /// </summary>
        public static PauseViewModel CreateForMatch(bool displayRestart, IBatSkinRepo batSkinRepo, IPlayer player, MatchDetails matchDetails)
        {
            return new PauseViewModel(displayRestart, batSkinRepo, player, false, matchDetails);
        }

        /// <summary>
        /// MatchDetails stays null for mini games.
        /// </summary>
        public static PauseViewModel CreateForMinis(bool displayRestart, IBatSkinRepo batSkinRepo, IPlayer player)
        {
            return new PauseViewModel(displayRestart, batSkinRepo, player, true);
        }

        private PauseViewModel(bool displayRestart, IBatSkinRepo batSkinRepo, IPlayer player, bool isMiniGame, MatchDetails matchDetails = null)
        {
            IsMiniGame = isMiniGame;
            DisplayRestart = displayRestart;
            BatSkinRepo = batSkinRepo;
            Player = player;
            MatchDetails = matchDetails;
            Controls = new ControlsType();
            Skin = new SkinType(); 
            // Match pauses return here, so Audio stays null for them and callers must check for
            // that before use.
            if(!isMiniGame) return;

            Audio = new AudioType();
        }

        public AudioType Audio { get; private set; }
        public IBatSkinRepo BatSkinRepo { get; private set; }
        public ControlsType Controls { get; private set; }
        public bool DisplayRestart { get; private set; }
        public MatchDetails MatchDetails { get; private set; }
        public bool IsMiniGame { get; private set; }
        public IPlayer Player { get; private set; }
        public SkinType Skin { get; private set; }

        /// <summary>
        /// Holds no resources, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Shows volumes on a 0 to 10 style scale, stored divided by 10: a stored 0.5 reads as 5,
        /// and setting 7 stores 0.7.
        /// </summary>
        public class AudioType
        {
            public float Ambient
            {
                get { return Settings.Preferences.Ambient*10; }
                set { Settings.Preferences.Ambient = value/10f; }
            }

            public float Ball
            {
                get { return Settings.Preferences.Ball*10; }
                set { Settings.Preferences.Ball = value/10f; }

            }

            public float Music
            {
                get { return Settings.Preferences.Music*10; }
                set { Settings.Preferences.Music = value/10f; }
            }
        }

        public class ControlsType
        {
            /// <summary>
            /// True means Penhold. False writes Western, so any other stored grip also reads as
            /// false.
            /// </summary>
            public bool Grip
            {
                get { return Settings.Preferences.Grip == BatGrip.Penhold; }
                set { Settings.Preferences.Grip = (value) ? BatGrip.Penhold : BatGrip.Western; }
            }

            /// <summary>
            /// Same scaling by 10 as the audio values.
            /// </summary>
            public float Offset
            {
                get { return Settings.Preferences.Offset*10; }
                set { Settings.Preferences.Offset = value/10f; }
            }

            public float Opacity
            {
                get { return Settings.Preferences.Opacity*10; }
                set { Settings.Preferences.Opacity = value/10f; }
            }

            /// <summary>
            /// True means Relative and false means Absolute.
            /// </summary>
            public bool Touch
            {
                get { return Settings.Preferences.Touch == BatControl.Relative; }
                set { Settings.Preferences.Touch = (value) ? BatControl.Relative : BatControl.Absolute; }
            }
        }

        public class SkinType
        {
            /// <summary>
            /// Read-only: the skin id comes from the profile.
            /// </summary>
            public ushort Id
            {
                get { return Settings.Profile.Skin; }
            }
        }
    }
}
