/*
 * Defines the 37 trophies and records which ones unlock. GB maps an id to its definition, FB walks
 * ids 0 to 36 through GB, and JB and HB count the flagged and remaining trophies. IAC holds one
 * tracker per trophy. When a tracker's condition holds it calls Unlock, which marks the trophy and
 * adds its id to one of four pending lists chosen by the trophy's UZB category. HAC empties those
 * lists in widening scopes, and GAC sets progress and queues ids directly.
 */
using System.Collections.Generic;
using System.Linq;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class KAC
    {
        /// <summary>
        /// There is one queue per category. Ids stay queued until an HAC method returns and clears
        /// them. Lists allow duplicates, so an id added twice is returned twice.
        /// </summary>
        private static readonly IList<int> pendingCareerTrophies;
        private static readonly IList<int> pendingEventTrophies;
        private static readonly IList<int> pendingGameTrophies;
        private static readonly IList<int> pendingMatchTrophies;

        static KAC()
        {
            pendingCareerTrophies = new List<int>();
            pendingEventTrophies = new List<int>();
            pendingGameTrophies = new List<int>();
            pendingMatchTrophies = new List<int>();
        }

        /// <summary>
        /// Builds a fresh definition for each id from 0 to IB - 1 on every enumeration. Nothing is
        /// cached.
        /// </summary>
        public static IEnumerable<TZB> FB()
        {
            for (var i = 0; i < IB; i++)
            {
                yield return GB(i);
            }
        }

        /// <summary>
        /// Each call creates a new definition. Id 0, and any id without a case such as 37 or -1,
        /// falls to the default and gives the id-0 trophy. The cases are ordered by the second
        /// argument (250, 500, 750) rather than by id, which does not change the result.
        /// </summary>
        public static TZB GB(int id)
        {
            switch (id)
            {
                case 1:
                    return new(1, 250, UZB.BB, BRC.BB, "Rookie Balboa", "Win your first event");
                case 2:
                    return new(2, 250, UZB.BB, BRC.BB, "Hit It Again Sam", "Complete 5 tournaments");
                case 3:
                    return new(3, 250, UZB.DB, BRC.BB, "King Of The Hill", "Win in straight sets");
                case 4:
                    return new(4, 250, UZB.CB, BRC.BB, "Let Them Have It", "Win a tie break");
                case 5:
                    return new(5, 250, UZB.CB, BRC.BB, "Granny!", "Win a game 11-0");
                case 6:
                    return new(6, 250, UZB.CB, BRC.BB, "Nil Point", "Lose a game 0-11");
                case 7:
                    return new(7, 250, UZB.BB, BRC.BB, "Strike A Net Cord", "Finish 1st in a tournament");
                case 8:
                    return new(8, 250, UZB.BB, BRC.BB, "In The Nick Of Time", "Win gold in a timed training event");
                case 9:
                    return new(9, 250, UZB.BB, BRC.BB, "Two Cups One Ball", "Win two events back to back");
                case 10:
                    return new(10, 250, UZB.BB, BRC.BB, "You've Got Balls", "Win a Throwdown event");
                case 11:
                    return new(11, 250, UZB.BB, BRC.BB, "Wristy Manoeuvring", "Win a Little House event");
                case 12:
                    return new(12, 250, UZB.BB, BRC.BB, "Bowled Over", "Win a Skittles event");
                case 27:
                    return new(27, 250, UZB.BB, BRC.BB, "Triple Trouble", "Attempt the same event 3 times in a row");
                case 28:
                    return new(28, 250, UZB.CB, BRC.BB, "Unlucky For Some", "Play 13 games");
                case 29:
                    return new(29, 250, UZB.AB, BRC.BB, "Make A Living", "Hit 50,000 Reputation points");
                case 30:
                    return new(30, 250, UZB.CB, BRC.BB, "Finger Burn", "Play 75 rallies");
                case 31:
                    return new(31, 250, UZB.DB, BRC.BB, "Go Commando", "Win a match without BOOST");
                case 34:
                    return new(34, 250, UZB.CB, BRC.BB, "Scrimp And Save", "Accumulate 20 applications of BOOST");
                case 13:
                    return new(13, 500, UZB.CB, BRC.CB, "The Great Escape", "Come back from 0-10 down to win");
                case 14:
                    return new(14, 500, UZB.BB, BRC.CB, "Sure Fire Spinner", "Win a Squares event");
                case 15:
                    return new(15, 500, UZB.BB, BRC.CB, "The Tables Have Turned", "Win a Half Table event");
                case 16:
                    return new(16, 500, UZB.AB, BRC.CB, "National Pride", "Open the National binder");
                case 17:
                    return new(17, 500, UZB.BB, BRC.CB, "Half Life", "Get a x50 multiplier in Half Table");
                case 32:
                    return new(32, 500, UZB.BB, BRC.CB, "Natural Born Spinner", "Win a tournament without BOOST");
                case 35:
                    return new(35, 500, UZB.CB, BRC.CB, "Save For A Rainy Day", "Accumulate 35 applications of BOOST");
                case 18:
                    return new(18, 500, UZB.BB, BRC.DB, "Mister Victory", "Win all throwdowns");
                case 19:
                    return new(19, 500, UZB.DB, BRC.DB, "Racket Abuse", "Play and win with every bat in the range");
                case 20:
                    return new(20, 750, UZB.CB, BRC.DB, "Counter Attack", "Play 500 rallies");
                case 21:
                    return new(21, 750, UZB.CB, BRC.DB, "Extra Time", "Play 100 games");
                case 22:
                    return new(22, 750, UZB.AB, BRC.DB, "Full Tilt", "Open the International binder");
                case 23:
                    return new(23, 750, UZB.AB, BRC.DB, "The Flying Batsman", "Hit 100,000 Reputation points");
                case 24:
                    return new(24, 750, UZB.AB, BRC.DB, "Fool Me Once", "Win all career events");
                case 25:
                    return new(25, 750, UZB.BB, BRC.DB, "First Class Finish", "Win the World Champs");
                case 26:
                    return new(26, 750, UZB.AB, BRC.DB, "Completely Batty", "Hit 250,000 Reputation points");
                case 33:
                    return new(33, 750, UZB.BB, BRC.DB, "You Are The Master", "Win the World Champs without BOOST");
                case 36:
                    return new(36, 750, UZB.CB, BRC.DB, "Hoarder Of Babylon", "Accumulate 70 applications of BOOST");
                default:
                    return new(0, 250, UZB.BB, BRC.BB, "Take It To Court", "Complete your first tournament");
            }
        }

        /// <summary>
        /// Counts the trophies not yet flagged. With 5 flagged this is 37 - 5 = 32.
        /// </summary>
        public static int HB => IB - JB;

        public static int IB => 37;

        /// <summary>
        /// Counts trophies whose JB is true by building all 37 definitions through FB, so every
        /// read is a full pass.
        /// </summary>
        public static int JB => FB().Count(trophy => trophy.JB);

        [RF]
        public static class GAC
        {
            /// <summary>
            /// Calls YE on the progress entry of each id from 0 to 36, so JPB.QB.BC must hold at
            /// least 37 entries. The pending queues are not touched.
            /// </summary>
            [RF]
            public static void AB()
            {
                for (var trophyId = 0; trophyId < IB; trophyId++)
                {
                    JPB.QB.BC[trophyId].YE();
                }
            }

            /// <summary>
            /// Sets each trophy's progress to its own LB and queues the id in the event list
            /// whatever its UZB category. Unlike Unlock it does not check JB, so repeated calls
            /// queue duplicates.
            /// </summary>
            [RF]
            public static void BB(params int[] trophyIds)
            {
                foreach (var trophyId in trophyIds)
                {
                    TZB trophy = GB(trophyId);
                    JPB.QB.BC[trophyId].ZE(trophy.LB);
                    pendingEventTrophies.Add(trophyId);
                }
            }

            /// <summary>
            /// Does the same as the id overload, taking each id from the definition's IB.
            /// </summary>
            [RF]
            public static void BB(params TZB[] trophies)
            {
                foreach (var trophy in trophies)
                {
                    JPB.QB.BC[trophy.IB].ZE(trophy.LB);
                    pendingEventTrophies.Add(trophy.IB);
                }
            }

            /// <summary>
            /// Sets progress to a fixed 2000 instead of the trophy's LB and queues each id in the
            /// game list.
            /// </summary>
            [RF]
            public static void CB(params int[] trophyIds)
            {
                foreach (var trophyId in trophyIds)
                {
                    JPB.QB.BC[trophyId].ZE(2000);
                    pendingGameTrophies.Add(trophyId);
                }
            }

            /// <summary>
            /// Follows the same pattern with a fixed 3000, queueing into the match list.
            /// </summary>
            [RF]
            public static void DB(params int[] trophyIds)
            {
                foreach (var trophyId in trophyIds)
                {
                    JPB.QB.BC[trophyId].ZE(3000);
                    pendingMatchTrophies.Add(trophyId);
                }
            }
        }

        /// <summary>
        /// Each method joins the named queues in the order written, returns the result, and then
        /// clears only those queues.
        /// </summary>
        public static class HAC
        {
            public static int[] AB()
            {
                var result = pendingGameTrophies.ToArray();
                pendingGameTrophies.Clear();
                return result;
            }

            /// <summary>
            /// Match ids come before game ids. The event and career queues are kept.
            /// </summary>
            public static int[] BB()
            {
                var result = pendingMatchTrophies.Concat(pendingGameTrophies).ToArray();
                pendingGameTrophies.Clear();
                pendingMatchTrophies.Clear();
                return result;
            }

            /// <summary>
            /// For example, event [1], match [3] and game [5, 6] give [1, 3, 5, 6] and empty all
            /// three queues. Career ids remain for DB.
            /// </summary>
            public static int[] CB()
            {
                var result = pendingEventTrophies.Concat(pendingMatchTrophies).Concat(pendingGameTrophies).ToArray();
                pendingGameTrophies.Clear();
                pendingMatchTrophies.Clear();
                pendingEventTrophies.Clear();
                return result;
            }

            /// <summary>
            /// Drains all four queues, career first. An empty result means nothing was pending.
            /// </summary>
            public static int[] DB()
            {
                var result = pendingCareerTrophies.Concat(pendingEventTrophies).Concat(pendingMatchTrophies).Concat(pendingGameTrophies).ToArray();
                pendingGameTrophies.Clear();
                pendingMatchTrophies.Clear();
                pendingEventTrophies.Clear();
                pendingCareerTrophies.Clear();
                return result;
            }

            /// <summary>
            /// Drops the pending match ids without returning them. The game, event and career
            /// queues are kept.
            /// </summary>
            public static void EB()
            {
                pendingMatchTrophies.Clear();
            }
        }

        /// <summary>
        /// Routes game events to trophy trackers. The static constructor runs on first use of IAC
        /// and builds every tracker. The RAC and YAC constructors read JPB.QB.BC and OD.DB, and OAC
        /// and PAC read OD.DB, so these must be ready before any IAC call.
        /// </summary>
        public static class IAC
        {
            private static readonly XAB scrimpAndSave;
            private static readonly XAB saveForARainyDay;
            private static readonly XAB hoarderOfBabylon;
            private static readonly DBB tripleTrouble;
            private static readonly WZB greatEscape;
            private static readonly XZB hitItAgainSam;
            private static readonly SAC takeItToCourt;
            private static readonly SAC strikeANetCord;
            private static readonly VRB halfLife;
            private static readonly LAC flyingBatsman;
            private static readonly MAC completelyBatty;
            private static readonly YAB makeALiving;
            private static readonly NAC nilPoint;
            private static readonly OAC extraTime;
            private static readonly ZAB unluckyForSome;
            private static readonly PAC counterAttack;
            private static readonly ABB fingerBurn;
            private static readonly RAC racketAbuse;
            private static readonly SAC fullTilt;
            private static readonly SAC nationalPride;
            private static readonly TAC granny;
            private static readonly SAC youveGotBalls;
            private static readonly WAC letThemHaveIt;
            private static readonly SAC tablesHaveTurned;
            private static readonly SAC wristyManoeuvring;
            private static readonly SAC bowledOver;
            private static readonly SAC sureFireSpinner;
            private static readonly UAC foolMeOnce;
            private static readonly VAC misterVictory;
            private static readonly BBB goCommando;
            private static readonly CBB naturalBornSpinner;
            private static readonly SAC inTheNickOfTime;
            private static readonly XAC kingOfTheHill;
            private static readonly WRB firstClassFinish;
            private static readonly YAC twoCupsOneBall;
            private static readonly EBB youAreTheMaster;
            private static readonly SAC rookieBalboa;

            /// <summary>
            /// The ids match the cases in GB. The three XAB trackers also take a count of 20, 35 or
            /// 70, the same numbers as the Accumulate texts of trophies 34, 35 and 36.
            /// </summary>
            static IAC()
            {
                takeItToCourt = new(0, Unlock);
                rookieBalboa = new(1, Unlock);
                hitItAgainSam = new(2, Unlock);
                kingOfTheHill = new(3, Unlock);
                letThemHaveIt = new(4, Unlock);
                granny = new(5, Unlock);
                nilPoint = new(6, Unlock);
                strikeANetCord = new(7, Unlock);
                inTheNickOfTime = new(8, Unlock);
                twoCupsOneBall = new(9, Unlock);
                youveGotBalls = new(10, Unlock);
                wristyManoeuvring = new(11, Unlock);
                bowledOver = new(12, Unlock);
                tripleTrouble = new(27, Unlock);
                unluckyForSome = new(28, Unlock);
                makeALiving = new(29, Unlock);
                fingerBurn = new(30, Unlock);
                goCommando = new(31, Unlock);
                scrimpAndSave = new(34, 20, Unlock);
                greatEscape = new(13, Unlock);
                sureFireSpinner = new(14, Unlock);
                tablesHaveTurned = new(15, Unlock);
                nationalPride = new(16, Unlock);
                halfLife = new(17, Unlock);
                naturalBornSpinner = new(32, Unlock);
                saveForARainyDay = new(35, 35, Unlock);
                misterVictory = new(18, Unlock);
                racketAbuse = new(19, Unlock);
                counterAttack = new(20, Unlock);
                extraTime = new(21, Unlock);
                fullTilt = new(22, Unlock);
                flyingBatsman = new(23, Unlock);
                foolMeOnce = new(24, Unlock);
                firstClassFinish = new(25, Unlock);
                completelyBatty = new(26, Unlock);
                youAreTheMaster = new(33, Unlock);
                hoarderOfBabylon = new(36, 70, Unlock);
            }

            /// <summary>
            /// Passes the same count to all three XAB trackers, each of which has its own
            /// threshold.
            /// </summary>
            public static void LC(int boostCount)
            {
                scrimpAndSave.MB(boostCount);
                saveForARainyDay.MB(boostCount);
                hoarderOfBabylon.MB(boostCount);
            }

            public static void MC()
            {
                goCommando.PB();
                naturalBornSpinner.PB();
                youAreTheMaster.PB();
            }

            public static void NC(int eventId)
            {
                tripleTrouble.MB(eventId);
            }

            /// <summary>
            /// twoCupsOneBall.FB deletes the stored win count unless that trophy's XE is set, so
            /// the next QC starts a new run.
            /// </summary>
            public static void OC()
            {
                twoCupsOneBall.FB();
            }

            /// <summary>
            /// NC and PC both give tripleTrouble the event id, NC through MB and PC through SB.
            /// </summary>
            public static void PC(int eventId)
            {
                tripleTrouble.SB(eventId);
            }

            /// <summary>
            /// twoCupsOneBall.GB adds this win to the stored count, and together with OC this
            /// decides whether two wins came back to back. firstClassFinish receives the event id.
            /// </summary>
            public static void QC(int eventId)
            {
                rookieBalboa.MB();
                twoCupsOneBall.GB();
                foolMeOnce.MB();
                firstClassFinish.CB(eventId);
            }

            /// <summary>
            /// nilPoint passes only on exactly 0-11. extraTime adds one to a count kept in
            /// preferences and passes at 100.
            /// </summary>
            public static void RC(int playerScore, int opponentScore)
            {
                nilPoint.MB(playerScore, opponentScore);
                unluckyForSome.MB();
                extraTime.MB();
            }

            /// <summary>
            /// letThemHaveIt passes when playerScore is above targetScore, whatever opponentScore
            /// is. granny passes only on exactly 11-0.
            /// </summary>
            public static void SC(int targetScore, int playerScore, int opponentScore)
            {
                letThemHaveIt.MB(targetScore, playerScore, opponentScore);
                granny.MB(playerScore, opponentScore);
                greatEscape.MB();
            }

            public static void TC(int multiplier)
            {
                halfLife.CB(multiplier);
            }

            public static void UC()
            {
                tablesHaveTurned.MB();
            }

            public static void VC()
            {
                wristyManoeuvring.MB();
            }

            public static void WC()
            {
            }

            public static void XC()
            {
                goCommando.QB();
            }

            /// <summary>
            /// racketAbuse receives the bat's BC as an id and counts each distinct id only once.
            /// </summary>
            public static void YC(TJD match, AAC bat)
            {
                kingOfTheHill.MB(match);
                racketAbuse.FB(bat.BC);
                goCommando.MB();
            }

            /// <summary>
            /// Only SZB.BB and SZB.CB reach a tracker. Any other binder value does nothing.
            /// </summary>
            public static void ZC(SZB binder)
            {
                switch (binder)
                {
                    case SZB.BB:
                        nationalPride.MB();
                        break;
                    case SZB.CB:
                        fullTilt.MB();
                        break;
                }
            }

            public static void AD(int playerScore, int opponentScore)
            {
                greatEscape.TB(playerScore, opponentScore);
            }

            /// <summary>
            /// counterAttack adds one to its stored rally count on every call and passes at 500.
            /// </summary>
            public static void BD()
            {
                fingerBurn.MB();
                counterAttack.MB();
            }

            /// <summary>
            /// flyingBatsman and completelyBatty compare JPB.QB.AC against 100,000 and 250,000.
            /// </summary>
            public static void CD()
            {
                makeALiving.MB();
                flyingBatsman.MB();
                completelyBatty.MB();
            }

            public static void DD()
            {
                bowledOver.MB();
            }

            public static void ED()
            {
                sureFireSpinner.MB();
            }

            public static void FD()
            {
                youveGotBalls.MB();
                misterVictory.MB();
            }

            public static void GD()
            {
                inTheNickOfTime.MB();
            }

            public static void HD(int value)
            {
                naturalBornSpinner.RB();
                youAreTheMaster.RB(value);
            }

            public static void ID()
            {
                takeItToCourt.MB();
                hitItAgainSam.MB();
            }

            public static void JD(int value)
            {
                strikeANetCord.MB();
                naturalBornSpinner.MB();
                youAreTheMaster.MB(value);
            }

            /// <summary>
            /// This is the callback given to every tracker. A trophy whose JB is already true
            /// returns before OB is called and before its id is queued. A category outside the four
            /// cases is still passed to OB but is queued nowhere.
            /// </summary>
            private static void Unlock(int trophyId)
            {
                TZB trophy = GB(trophyId);
                if (trophy.JB)
                {
                    return;
                }

                trophy.OB();

                switch (trophy.MB)
                {
                    case UZB.AB:
                        pendingCareerTrophies.Add(trophyId);
                        break;
                    case UZB.BB:
                        pendingEventTrophies.Add(trophyId);
                        break;
                    case UZB.CB:
                        pendingGameTrophies.Add(trophyId);
                        break;
                    case UZB.DB:
                        pendingMatchTrophies.Add(trophyId);
                        break;
                }
            }
        }
    }
}
