/*
 * Builds a fixed table of twelve events, with a Lower and an Upper entry for each of six event
 * keys. Each entry is marked locked when its unlock level is above the player level given to the
 * constructor. Each entry also carries a lock image path and a sticker image path, built from its
 * key, tier and name. After building the table, the constructor scans it once to set a flag that
 * picks which of two message texts DB returns.
 */
using System;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class FJB {



        /// <summary>
        /// True when at least one entry in CB is locked. It is set only in the constructor and read
        /// only by DB.
        /// </summary>
        private readonly bool

            hasLockedEvents;

        private FJB.EJB[]
            events;



        public FJB
        (
            Int32 playerLevel
        )
        {

            // Entries are grouped by key, not sorted by level, and the levels match the case
            // labels in HJB.HB. With playerLevel 10, the entries at levels 0, 2, 4, 7 and 9 are
            // unlocked and the other seven are locked.
            this.CB =
                new FJB.EJB[]
                {
                    new FJB.EJB(0, playerLevel, "Lower", "ACCURACY_ZONES", "accuracyZones"),
                    new FJB.EJB(18, playerLevel, "Upper", "ACCURACY_ZONES", "accuracyZones"),

                    new FJB.EJB(13, playerLevel, "Lower", "HALF_TABLE", "halfTable"),
                    new FJB.EJB(22, playerLevel, "Upper", "HALF_TABLE", "halfTable"),

                    new FJB.EJB(7, playerLevel, "Lower", "LITTLE_HOUSE", "littleHouse"),
                    new FJB.EJB(25, playerLevel, "Upper", "LITTLE_HOUSE", "littleHouse"),

                    new FJB.EJB(4, playerLevel, "Lower", "MOST_RETURNS", "mostReturns"),
                    new FJB.EJB(9, playerLevel, "Upper", "MOST_RETURNS", "mostReturns"),

                    new FJB.EJB(2, playerLevel, "Lower", "SKITTLES", "skittles"),
                    new FJB.EJB(16, playerLevel, "Upper", "SKITTLES", "skittles"),

                    new FJB.EJB(11, playerLevel, "Lower", "SQUARES", "squares"),
                    new FJB.EJB(20, playerLevel, "Upper", "SQUARES", "squares")
                };

            // Starts false, so a table with no locked entry leaves the flag clear and DB returns
            // the all-unlocked text.
            this.hasLockedEvents = false;

            foreach (FJB.EJB eventInfo in
                this.CB
            )
            {

                // The flag only ever turns from false to true, so the scan can stop at the first
                // locked entry.
                if (eventInfo.FB)
                {
                    this.hasLockedEvents = true;
                    // Returning from the constructor here is safe because CB has already been
                    // assigned above.
                    return;
                }
            }
        }





        public FJB.EJB[]
            CB
        {
            get
            {
                return this.events;
            }
            private set
            {
                this.events = value;
            }
        }





        /// <summary>
        /// The text comes only from the flag fixed at construction. A later rise in the player's
        /// level does not change it unless a new FJB is built.
        /// </summary>
        public String
            DB
        {
            get
            {

                if (this.hasLockedEvents)
                {
                    return "Arcade fun time! Earn R in Career to unlock events.";
                }

                return "Arcade fun time! Congratulations, you've unlocked all the events.";
            }
        }





        /// <summary>
        /// One event entry whose four values are all set by its constructor. The setters are
        /// private, so callers can only read them.
        /// </summary>
        public struct EJB
        {




            public Int32
                EB
            {
                get
                {
                    return this.unlockLevel;
                }
                private set
                {
                    this.unlockLevel = value;
                }
            }
            private Int32
                unlockLevel;
            public Boolean
                FB
            {
                get
                {
                    return this.isLocked;
                }
                private set
                {
                    this.isLocked = value;
                }
            }
            private Boolean
                isLocked;
            public String
                GB
            {
                get
                {
                    return this.lockPath;
                }
                private set
                {
                    this.lockPath = value;
                }
            }
            private String
                lockPath;
            public String
                HB
            {
                get
                {
                    return this.stickerPath;
                }
                private set
                {
                    this.stickerPath = value;
                }
            }
            private String
                stickerPath;




            public EJB
            (
                Int32 unlockLevel,
                Int32 playerLevel,
                String tier,
                String eventKey,
                String eventName
            )
                : this()
            {

                this.EB = unlockLevel;
                // The comparison is strict. An event with unlock level 9 is open at player level 9
                // and locked at player level 8.
                this.FB = unlockLevel > playerLevel;

                // The placeholders take eventKey, tier and eventName in that order. Tier Lower,
                // key SKITTLES and name skittles give
                // MASTER_ROTATE/SKITTLES/stemLower_skittles/lockLower_skittles.
                this.GB =
                    StringHelpers.Fill(
                        "MASTER_ROTATE/{0}/stem{1}_{2}/lock{1}_{2}",
                        eventKey,
                        tier,
                        eventName
                    );

                // Same layout as GB, differing only in the sticker prefix of the last segment.
                // That last segment has the same form as the names HJB.HB searches for.
                this.HB =
                    StringHelpers.Fill(
                        "MASTER_ROTATE/{0}/stem{1}_{2}/sticker{1}_{2}",
                        eventKey,
                        tier,
                        eventName
                    );
            }
        }
    }
}
