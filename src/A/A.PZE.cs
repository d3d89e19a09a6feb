/*
 * Tracks the selections made for two players. Names and a number are captured at construction, and
 * a pair of layout values depends on the mode. Methods record the chosen value, round count and
 * level and return a derived result. GC and IC compare a new input with what was recorded, and HC
 * with its own last input, so a caller can tell whether a choice changed. VB, WB and XB each
 * report false only on their first read.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;

namespace A
{
    public sealed class PZE
    {
        /// <summary>
        /// Both players' LB values act as caps for AC, EC, FC and so for QB.
        /// </summary>
        private readonly UW firstPlayer;
        private readonly UW secondPlayer;

        /// <summary>
        /// Set by BC, where -1 stands for a null selection so it cannot match any byte value from 0
        /// to 255.
        /// </summary>
        private int selectedValue;
        private int lastCount;
        /// <summary>
        /// Stays null until HC first runs, so the first HC call always returns true.
        /// </summary>
        private Int32? lastChecked;
        private Byte selectedRounds;
        private Boolean firstCheckPending;
        private Boolean secondCheckPending;
        private Boolean thirdCheckPending;
        private Byte selectedLevel;
        private Boolean isCompact;
        private Int32 number;
        private String firstName;
        private String secondName;
        private UG offset;
        private UG size;

        public PZE(UW first, UW second, ZX mode, Int32 value)
        {
            firstPlayer = first;
            secondPlayer = second;

            TB = first.OB;
            UB = second.OB;
            SB = value;

            // Mode ZX.AB sets RB and picks the shorter heights below (75 and 104 rather than 94
            // and 134); any other mode leaves RB false.
            if (mode == ZX.AB)
                RB = true;

            ZB = mode == ZX.AB ? new UG(244f, 75f) : new UG(244f, 94f);

            YB = mode == ZX.AB ? new UG(70f, 104f) : new UG(70f, 134f);

            lastChecked = null;

            // All three start pending so each of VB, WB and XB yields false exactly once.
            firstCheckPending = true;
            thirdCheckPending = true;
            secondCheckPending = true;
        }

        /// <summary>
        /// Gives 1 when the level last passed to EC is within both caps, else 0.2; before any EC
        /// call the level is 0.
        /// </summary>
        public Single QB => AC(selectedLevel) ? 1f : 0.2f;

        public Boolean RB
        {
            get { return isCompact; }
            private set { isCompact = value; }
        }

        public Int32 SB
        {
            get { return number; }
            private set { number = value; }
        }

        public String TB
        {
            get { return firstName; }
            private set { firstName = value; }
        }

        public String UB
        {
            get { return secondName; }
            private set { secondName = value; }
        }

        public Boolean VB
        {
            // The first read clears the flag and returns false, and every later read returns true;
            // WB and XB work the same way.
            get
            {
                if (!firstCheckPending)
                    return true;

                firstCheckPending = false;
                return false;
            }
        }

        public Boolean WB
        {
            get
            {
                if (!secondCheckPending)
                    return true;

                secondCheckPending = false;
                return false;
            }
        }

        public Boolean XB
        {
            get
            {
                if (!thirdCheckPending)
                    return true;

                thirdCheckPending = false;
                return false;
            }
        }

        public UG YB
        {
            get { return offset; }
            private set { offset = value; }
        }

        public UG ZB
        {
            get { return size; }
            private set { size = value; }
        }

        public Boolean AC(Byte level)
        {
            // Example: LB values 5 and 3 give a cap of 3, so level 3 passes and level 4 fails.
            Byte maxLevel = Math.Min(firstPlayer.LB, secondPlayer.LB);

            return level <= maxLevel;
        }

        public Int32 BC(Byte? value)
        {
            selectedValue = !value.HasValue ? -1 : (Int32) value.GetValueOrDefault();

            return selectedValue;
        }

        public Single CC(Byte count)
        {
            lastCount = count;
            return lastCount;
        }

        public Byte DC(Byte rounds)
        {
            selectedRounds = rounds;

            // Example: 5 returns 2, and 4 returns 0 like any other count not listed; the raw count
            // is still stored for IC.
            switch (rounds)
            {
                case 3:
                    return 1;

                case 5:
                    return 2;

                default:
                    return 0;
            }
        }

        public AAF.ZZE EC(Byte level)
        {
            // Only EC records the level used by QB; FC checks the second cap without storing
            // anything.
            selectedLevel = level;
            return level > firstPlayer.LB ? AAF.ZZE.AB : AAF.ZZE.BB;
        }

        public AAF.ZZE FC(Byte level)
        {
            return level > secondPlayer.LB ? AAF.ZZE.AB : AAF.ZZE.BB;
        }

        public Boolean GC(Byte? value)
        {
            // Uses the same -1 mapping as BC, so a null input against a stored null reports no
            // change.
            var current = !value.HasValue ? -1 : (Int32) value.GetValueOrDefault();
            return selectedValue != current;
        }

        public Boolean HC(Byte value)
        {
            // Example: calls with 2, 2, 3 return true, false, true.
            if (lastChecked.HasValue && lastChecked.GetValueOrDefault() == value)
            {
                lastChecked = value;
                return false;
            }

            lastChecked = value;
            return true;
        }

        public Boolean IC(Byte rounds)
        {
            return selectedRounds != rounds;
        }
    }
}
