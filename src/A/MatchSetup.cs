/*
 * Holds the choices for setting up a match between a player and an opponent: names, points,
 * whether the player is the challenger, panel and badge sizes, and the selected level. Levels are
 * checked against the LB values of both sides. Helpers convert between selection indices, bytes
 * and match lengths.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
    public sealed class MatchSetup
    {
        private readonly WZ _player;
        private readonly UW _opponent;
        private Int32 _selectedLevel;

        public MatchSetup(WZ player, UW opponent, ZX mode, Int32 points)
        {
            _player = player;
            _opponent = opponent;
            PlayerName = ((UW) player).OB;
            OpponentName = opponent.OB;
            Points = points;
            // Only in ZX.BB mode is the player marked challenger and the match length index read
            // from VB; otherwise both keep their defaults, false and 0.
            if (mode == ZX.BB)
            {
                IsChallenger = true;
                MatchLengthIndex = ToMatchLengthIndex(player.VB);
            }
            // ZX.BB uses shorter panels and badges, 75 and 104 high instead of 94 and 134.
            PanelSize = mode == ZX.BB ? new UG(244f, 75f) : new UG(244f, 94f);
            BadgeSize = mode == ZX.BB ? new UG(70f, 104f) : new UG(70f, 134f);
        }

        public Single Opacity
        {
            get
            {
                // _selectedLevel starts at 0, which both byte limits always allow, so opacity
                // stays 1 until SelectLevel picks a level above the lower limit.
                if (!IsLevelAllowed(_selectedLevel))
                {
                    return 0.2f;
                }
                return 1f;
            }
        }

        public Int32? SelectedValue
        {
            get { return _player.TB; }
        }

        public Int32 SelectedIndex
        {
            get { return _player.TB ?? -1; }
        }

        public CNC Bat
        {
            get { return CNC.MB(BatId); }
        }

        public Byte BatId
        {
            get { return _player.UB; }
        }

        public Boolean IsChallenger { get; private set; }
        public Byte MatchLengthIndex { get; private set; }
        public Int32 Points { get; private set; }
        public String PlayerName { get; private set; }
        public String OpponentName { get; private set; }
        public UG BadgeSize { get; private set; }
        public UG PanelSize { get; private set; }

        public Boolean IsLevelAllowed(Int32 level)
        {
            // Both sides must reach the level: with player LB 7 and opponent LB 4, levels up to 4
            // pass.
            Byte lowestLevel = Math.Min(((UW) _player).LB, _opponent.LB);
            return level <= lowestLevel;
        }

        public Byte? ToOptionalByte(Int32 value)
        {
            // -1 is the same marker SelectedIndex returns when nothing is selected.
            if (value == -1)
            {
                return null;
            }
            return (Byte) value;
        }

        public Byte ToByte(Int32 value)
        {
            // In the default unchecked context, values above 255 wrap, so 300 becomes 44.
            return (Byte) value;
        }

        public Byte ToMatchLength(Byte index)
        {
            // Index 0 and any unknown index give a length of 1; ToMatchLengthIndex maps back, so 3
            // becomes 1 and then 3 again.
            switch (index)
            {
                case 1:
                    return 3;
                case 2:
                    return 5;
                default:
                    return 1;
            }
        }

        public LevelCheck SelectLevel(Int32 level)
        {
            // The level is stored even when too high, so Opacity reflects it. Only the player's LB
            // is tested here, so with player LB 7 and opponent LB 4, level 5 reports Allowed while
            // Opacity drops to 0.2.
            _selectedLevel = level;
            if (level > ((UW) _player).LB)
            {
                return LevelCheck.TooHigh;
            }
            return LevelCheck.Allowed;
        }

        public LevelCheck CheckOpponentLevel(Int32 level)
        {
            if (level > _opponent.LB)
            {
                return LevelCheck.TooHigh;
            }
            return LevelCheck.Allowed;
        }

        public enum LevelCheck
        {
            TooHigh,
            Allowed,
        }

        private Byte ToMatchLengthIndex(Byte length)
        {
            // Length 4 and unknown lengths fall back to index 0, which ToMatchLength turns into 1.
            switch (length)
            {
                case 3:
                    return 1;
                case 5:
                    return 2;
                case 4:
                default:
                    return 0;
            }
        }
    }
}
