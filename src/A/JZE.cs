/*
 * Holds the layout values for each card level of the player-card unlock screen, and splits a card
 * stack's level entries into those below the current level and those at or above it. The
 * constructor reads the level from uw.PB. OB and KB stay null until QB runs, so QB must be called
 * before either list is read; OZE.KS does this right after it creates the stack.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
    public sealed class JZE
    {
        public JZE(UW uw, HZE hze)
        {
            JB = uw.PB;
            // A level outside these four cases leaves every property at its default, with NB null.
            // Across the four cases MB rises and PB falls: ClubCard gives -5 and 5, WorldChampCard
            // gives 2.5 and -2.
            switch (JB)
            {
                case LAB.ClubCard:
                    NB = new UG(210, 60);
                    LB = new UG(220, 313);
                    MB = -5;
                    PB = 5;
                    IB = UG.CB(new UG(296, 50));
                    break;
                case LAB.NationalCard:
                    NB = new UG(210, 62);
                    LB = new UG(228, 309);
                    MB = -2.5f;
                    PB = 3;
                    IB = UG.CB(new UG(278, 60));
                    break;
                case LAB.InternationalCard:
                    NB = new UG(194, 64);
                    LB = new UG(237, 305);
                    MB = 0;
                    PB = 0;
                    IB = UG.CB(new UG(256, 74));
                    break;
                case LAB.WorldChampCard:
                    NB = new UG(262, 42);
                    LB = new UG(246, 303);
                    MB = 2.5f;
                    PB = -2;
                    IB = UG.CB(new UG(240, 80));
                    break;
            }
        }

        public QG IB { get; private set; }

        public LAB JB { get; private set; }

        public List<QD> KB { get; private set; }

        public UG LB { get; private set; }

        public float MB { get; private set; }

        public UG? NB { get; private set; }

        public List<QD> OB { get; private set; }

        public float PB { get; private set; }

        public void QB(QD cardStack)
        {
            string[] levels = new string[4];
            levels[0] = "club";
            levels[1] = "national";
            levels[2] = "international";
            levels[3] = "worldChamp";
            // Once the entry for the current level is seen, this flag sends that entry and every
            // later one to KB.
            var currentLevelReached = false;
            OB = new List<QD>();
            KB = new List<QD>();
            foreach (string level in levels)
            {
                var lowerLevel = level.ToLower();
                var cardIndex = JB.ToString().IndexOf("Card", StringComparison.Ordinal);
                // NationalCard has "Card" at index 8, so Remove keeps "National" and ToLower makes
                // "national". WorldChampCard becomes "worldchamp", which matches the lowered
                // "worldChamp".
                var currentLevel = JB.ToString().Remove(cardIndex).ToLower();
                // For NationalCard, club goes to OB, and national, international and worldChamp go
                // to KB. If no entry matches, all four go to OB.
                if (!currentLevelReached && currentLevel != lowerLevel)
                {
                    OB.Add(RK.HB(cardStack, level));
                }
                else
                {
                    currentLevelReached = true;
                    KB.Add(RK.HB(cardStack, level));
                }
            }
        }
    }
}
