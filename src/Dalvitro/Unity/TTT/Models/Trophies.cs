/*
 * Defines the fixed catalogue of 34 trophies, counts how many are won, and queues the ids of newly
 * won trophies for the results screens that show them. GetForId builds a fresh Trophy on every
 * call from a switch over ids 0 to 33, and GetAll, Won and Remaining all rebuild the catalogue
 * through it. Record holds one tracker per trophy, each built with a trophy id and the OnTrophyWon
 * callback, and its public methods forward gameplay events to the trackers that use them. When a
 * tracker reports a trophy, OnTrophyWon calls Win on it and appends its id to one of four shared
 * static lists chosen by the trophy's display screen. Display drains those lists, and Debug writes
 * to the career settings and the same lists directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.Design;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Models.TrophyTrackers;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career;
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay;

namespace Dalvitro.Unity.TTT.Models
{
    public static class Trophies
    {
        /// <summary>
        /// Pending trophy ids, one list per display screen. Record.OnTrophyWon and Debug append to
        /// them, and the Display getters read them and then empty them. Ids stay here until a
        /// getter drains them.
        /// </summary>
        static readonly IList<int> binderTrophies;
        static readonly IList<int> careerResultsTrophies;
        static readonly IList<int> gameResultsTrophies;
        static readonly IList<int> matchResultsTrophies;

        /// <summary>
        /// The lists start empty, so a Display getter called before any trophy is won returns an
        /// empty array.
        /// </summary>
        static Trophies()
        {
            binderTrophies = new List<int>();
            careerResultsTrophies = new List<int>();
            gameResultsTrophies = new List<int>();
            matchResultsTrophies = new List<int>();
        }

        /// <summary>
        /// Yields ids 0 to Total - 1 in order. Each one goes through GetForId, so every enumeration
        /// allocates new Trophy objects rather than reusing cached ones.
        /// </summary>
        public static IEnumerable<Trophy> GetAll()
        {
            for (var queue = 0;
                queue < Total;
                queue++)
            {
                yield return GetForId(queue);
            }
        }

        /// <summary>
        /// Returns a new Trophy each call with the id, reputation value, display screen, colour,
        /// name and translated description. The cases run out of numeric order but cover every id
        /// from 1 to 33 exactly once. The default covers id 0, so together they match Total = 34.
        /// </summary>
        public static Trophy GetForId(int id)
        {
            switch (id)
            {
                // Arguments are, in order: id, reputation value, the screen whose queue receives
                // the id when won, colour tier, display name, and the translated description for
                // the matching key.
                case 1: return new Trophy(1, 250, TrophyDisplayScreen.CareerResults, TrophyColours.Bronze, "Rookie Balboa", TempTranslationsProvider.Get("TrophyData_001"));
                case 2: return new Trophy(2, 250, TrophyDisplayScreen.CareerResults, TrophyColours.Bronze, "Hit It Again Sam", TempTranslationsProvider.Get("TrophyData_002"));
                case 3: return new Trophy(3, 250, TrophyDisplayScreen.MatchResults, TrophyColours.Bronze, "King Of The Hill", TempTranslationsProvider.Get("TrophyData_003"));

                case 4: return new Trophy(4, 250, TrophyDisplayScreen.GameResults, TrophyColours.Bronze, "Let Them Have It", TempTranslationsProvider.Get("TrophyData_004"));
                case 5: return new Trophy(5, 250, TrophyDisplayScreen.GameResults, TrophyColours.Bronze, "Granny!", TempTranslationsProvider.Get("TrophyData_005"));
                case 6: return new Trophy(6, 250, TrophyDisplayScreen.GameResults, TrophyColours.Bronze, "Nil Point", TempTranslationsProvider.Get("TrophyData_006"));
                case 7: return new Trophy(7, 250, TrophyDisplayScreen.CareerResults, TrophyColours.Bronze, "Strike A Net Cord", TempTranslationsProvider.Get("TrophyData_007"));
                case 8: return new Trophy(8, 250, TrophyDisplayScreen.CareerResults, TrophyColours.Bronze, "In The Nick Of Time", TempTranslationsProvider.Get("TrophyData_008"));
                case 9: return new Trophy(9, 250, TrophyDisplayScreen.CareerResults, TrophyColours.Bronze, "Two Cups One Ball", TempTranslationsProvider.Get("TrophyData_009"));
                case 10: return new Trophy(10, 250, TrophyDisplayScreen.CareerResults, TrophyColours.Bronze, "You've Got Balls", TempTranslationsProvider.Get("TrophyData_010"));
                case 11: return new Trophy(11, 250, TrophyDisplayScreen.CareerResults, TrophyColours.Bronze, "Wristy Manoeuvring", TempTranslationsProvider.Get("TrophyData_011"));
                case 12: return new Trophy(12, 250, TrophyDisplayScreen.CareerResults, TrophyColours.Bronze, "Bowled Over", TempTranslationsProvider.Get("TrophyData_012"));

                // Cases are grouped by colour tier: bronze at 250 here and above, silver at 500
                // below, then gold at 500 or 750.
                case 27: return new Trophy(27, 250, TrophyDisplayScreen.CareerResults, TrophyColours.Bronze, "Triple Trouble", TempTranslationsProvider.Get("TrophyData_027"));
                case 28: return new Trophy(28, 250, TrophyDisplayScreen.GameResults, TrophyColours.Bronze, "Unlucky For Some", TempTranslationsProvider.Get("TrophyData_028"));
                case 29: return new Trophy(29, 250, TrophyDisplayScreen.Binder, TrophyColours.Bronze, "Make A Living", TempTranslationsProvider.Get("TrophyData_029"));

                case 30: return new Trophy(30, 250, TrophyDisplayScreen.GameResults, TrophyColours.Bronze, "Finger Burn", TempTranslationsProvider.Get("TrophyData_030"));
                case 31: return new Trophy(31, 250, TrophyDisplayScreen.MatchResults, TrophyColours.Bronze, "Go Commando", TempTranslationsProvider.Get("TrophyData_031"));

                case 13: return new Trophy(13, 500, TrophyDisplayScreen.GameResults, TrophyColours.Silver, "The Great Escape", TempTranslationsProvider.Get("TrophyData_013"));
                case 14: return new Trophy(14, 500, TrophyDisplayScreen.CareerResults, TrophyColours.Silver, "Sure Fire Spinner", TempTranslationsProvider.Get("TrophyData_014"));
                case 15: return new Trophy(15, 500, TrophyDisplayScreen.CareerResults, TrophyColours.Silver, "The Tables Have Turned", TempTranslationsProvider.Get("TrophyData_015"));
                case 16: return new Trophy(16, 500, TrophyDisplayScreen.Binder, TrophyColours.Silver, "National Pride", TempTranslationsProvider.Get("TrophyData_016"));
                case 17: return new Trophy(17, 500, TrophyDisplayScreen.CareerResults, TrophyColours.Silver, "Half Life", TempTranslationsProvider.Get("TrophyData_017"));

                case 32: return new Trophy(32, 500, TrophyDisplayScreen.CareerResults, TrophyColours.Silver, "Natural Born Spinner", TempTranslationsProvider.Get("TrophyData_032"));

                case 18: return new Trophy(18, 500, TrophyDisplayScreen.CareerResults, TrophyColours.Gold, "Mister Victory", TempTranslationsProvider.Get("TrophyData_018"));
                case 19: return new Trophy(19, 500, TrophyDisplayScreen.MatchResults, TrophyColours.Gold, "Racket Abuse", TempTranslationsProvider.Get("TrophyData_019"));
                case 20: return new Trophy(20, 750, TrophyDisplayScreen.GameResults, TrophyColours.Gold, "Counter Attack", TempTranslationsProvider.Get("TrophyData_020"));
                case 21: return new Trophy(21, 750, TrophyDisplayScreen.GameResults, TrophyColours.Gold, "Extra Time", TempTranslationsProvider.Get("TrophyData_021"));
                case 22: return new Trophy(22, 750, TrophyDisplayScreen.Binder, TrophyColours.Gold, "Full Tilt", TempTranslationsProvider.Get("TrophyData_022"));
                case 23: return new Trophy(23, 750, TrophyDisplayScreen.Binder, TrophyColours.Gold, "The Flying Batsman", TempTranslationsProvider.Get("TrophyData_023"));
                case 24: return new Trophy(24, 750, TrophyDisplayScreen.Binder, TrophyColours.Gold, "Fool Me Once", TempTranslationsProvider.Get("TrophyData_024"));
                case 25: return new Trophy(25, 750, TrophyDisplayScreen.CareerResults, TrophyColours.Gold, "First Class Finish", TempTranslationsProvider.Get("TrophyData_025"));
                case 26: return new Trophy(26, 750, TrophyDisplayScreen.Binder, TrophyColours.Gold, "Completely Batty", TempTranslationsProvider.Get("TrophyData_026"));

                case 33: return new Trophy(33, 750, TrophyDisplayScreen.CareerResults, TrophyColours.Gold, "You Are The Master", TempTranslationsProvider.Get("TrophyData_033"));
                
                // The default handles id 0 and also any id outside 0 to 33. For example,
                // GetForId(34) or GetForId(-1) returns the id-0 trophy rather than failing.
                default: return new Trophy(0, 250, TrophyDisplayScreen.CareerResults, TrophyColours.Bronze, "Take It To Court", TempTranslationsProvider.Get("TrophyData_000"));
            }
        }

        /// <summary>
        /// Derived on each read. With 34 in total and 5 won, this returns 29.
        /// </summary>
        public static int Remaining
        {
            get
            {
                return Total - Won;
            }
        }

        /// <summary>
        /// Hard-coded count that GetAll, Remaining and Debug.ResetAllTrophies loop up to. Adding a
        /// switch case in GetForId without raising this leaves the new trophy out of those loops.
        /// </summary>
        public static int Total
        {
            get
            {
                return 34;
            }
        }

        public static int Won
        {
            get
            {
                // Enumerates the whole catalogue on every read, building 34 Trophy objects and
                // counting those whose IsWon is true.
                return GetAll().Count(t => t.IsWon);
            }
        }

        #region Debug

        /// <summary>
        /// Helpers that bypass the trackers. They act on Settings.Career.Trophies entries and the
        /// pending lists directly, without the IsWon check that OnTrophyWon makes.
        /// </summary>
        [PublicAPI]
        public static class Debug
        {
            [PublicAPI]
            public static void ResetAllTrophies()
            {
                // Walks ids 0 to 33 and calls Reset on each settings entry. The pending display
                // lists are left as they are, so ids queued before the reset can still be returned
                // by the Display getters.
                for (var queue = 0;
                    queue < Total;
                    queue++)
                {
                    Settings.Career.Trophies[queue]
                        .Reset();
                }
            }

            /// <summary>
            /// For each id, looks up the catalogue reputation and passes it to the settings entry's
            /// Win. The id is then queued on the career-results list whatever screen the trophy is
            /// assigned to. Repeating an id queues it again.
            /// </summary>
            [PublicAPI]
            public static void WinForCareerProgress(params int[] ids)
            {
                foreach (var current in ids)
                {
                    var forId = GetForId(current);
                    Settings.Career.Trophies[current]
                        .Win(forId.Reputation);
                    // There is no duplicate check, so a Display getter will return an id once for
                    // each time it was added here.
                    careerResultsTrophies.Add(current);
                }
            }

            /// <summary>
            /// Same as the id overload, but the caller supplies the Trophy. Its Id indexes the
            /// settings and its Reputation is passed to Win.
            /// </summary>
            [PublicAPI]
            public static void WinForCareerProgress(params Trophy[] trophies)
            {
                foreach (var trophy in trophies)
                {
                    Settings.Career.Trophies[trophy.Id]
                        .Win(trophy.Reputation);
                    careerResultsTrophies.Add(trophy.Id);
                }
            }

            /// <summary>
            /// Passes the fixed value 2000 to Win for each id instead of the catalogue reputation.
            /// Each id is queued for the game results screen.
            /// </summary>
            [PublicAPI]
            public static void WinForGameResults(params int[] ids)
            {
                foreach (var current in ids)
                {
                    Settings.Career.Trophies[current]
                        .Win(2000);
                    gameResultsTrophies.Add(current);
                }
            }

            /// <summary>
            /// Passes the fixed value 3000 to Win for each id and queues each id for the match
            /// results screen.
            /// </summary>
            [PublicAPI]
            public static void WinForMatchResults(params int[] ids)
            {
                foreach (var current in ids)
                {
                    Settings.Career.Trophies[current]
                        .Win(3000);
                    matchResultsTrophies.Add(current);
                }
            }
        }

        #endregion

        #region Display

        /// <summary>
        /// Each getter returns its own screen's ids followed by those of the narrower screens
        /// (game, then match, then career, then binder) and clears every list it returned. Anything
        /// queued for a narrower screen that was never shown is therefore carried into the next
        /// wider screen.
        /// </summary>
        public static class Display
        {
            /// <summary>
            /// Copies before clearing, so the returned array stays intact after the list is
            /// emptied.
            /// </summary>
            public static int[] GetForGameAndClear()
            {
                var result = gameResultsTrophies.ToArray();
                gameResultsTrophies.Clear();
                return result;
            }

            public static int[] GetForMatchAndClear()
            {
                // Match ids come first, then game ids. For example, with match [3] and game [5],
                // this returns [3, 5] and leaves both lists empty.
                var result = matchResultsTrophies.Concat(gameResultsTrophies)
                    .ToArray();
                gameResultsTrophies.Clear();
                matchResultsTrophies.Clear();
                return result;
            }

            public static int[] GetForEventAndClear()
            {
                // Order is career, then match, then game. For example, career [1], match [31] and
                // game [28] give [1, 31, 28]. All three lists are cleared, while binder ids stay
                // queued.
                var result = careerResultsTrophies.Concat(matchResultsTrophies.Concat(gameResultsTrophies))
                    .ToArray();
                gameResultsTrophies.Clear();
                matchResultsTrophies.Clear();
                careerResultsTrophies.Clear();
                return result;
            }

            public static int[] GetForBinderAndClear()
            {
                // Returns every pending id across all four lists, binder ids first, and empties
                // all of them.
                var result = binderTrophies.Concat(careerResultsTrophies.Concat(matchResultsTrophies.Concat(gameResultsTrophies)))
                    .ToArray();
                gameResultsTrophies.Clear();
                matchResultsTrophies.Clear();
                careerResultsTrophies.Clear();
                binderTrophies.Clear();
                return result;
            }

            /// <summary>
            /// Drops only the match-screen ids. Game-screen ids stay queued and will be picked up
            /// by the next Game, Match, Event or Binder getter.
            /// </summary>
            public static void ResetMatchResultsScreen()
            {
                matchResultsTrophies.Clear();
            }
        }

        #endregion

        #region Record

        /// <summary>
        /// Receives gameplay notifications and routes each to the trackers that depend on it.
        /// Trackers are created once in the static constructor and keep their state for the life of
        /// the process.
        /// </summary>
        public static class Record
        {
            /// <summary>
            /// One field per trophy. Trophies whose tracker is a StandardTracker use a shared type;
            /// the others have a dedicated tracker class.
            /// </summary>
            static readonly AttemptTheSameEventThreeTimesInARow attemptTheSameEventThreeTimesInARow;
            static readonly ComeBackFrom0_10DownToWin comeBackFrom0_10DownToWin;
            static readonly Complete5Tournaments complete5Tournaments;
            static readonly StandardTracker completeYourFirstTournament;
            static readonly StandardTracker finish1stInATournament;
            static readonly GetA50MultiplierInHalfTable getA50MultiplierInHalfTable;
            static readonly Hit100000ReputationPoints hit100000ReputationPoints;
            static readonly Hit250000ReputationPoints hit250000ReputationPoints;
            static readonly Hit50000ReputationPoints hit50000ReputationPoints;
            static readonly LoseAGame0_11 loseAGame0_11;
            static readonly Play100Games play100Games;
            static readonly Play13Games play13Games;
            static readonly Play500Rallies play500Rallies;
            static readonly Play75Rallies play75Rallies;
            static readonly PlayAndWinWithEveryBatInTheRange playAndWinWithEveryBatInTheRange;
            static readonly StandardTracker openInternationalBinder;
            static readonly StandardTracker openNationalBinder;
            static readonly WinAGame11_0 winAGame11_0;
            static readonly StandardTracker winAThrowdownEvent;
            static readonly WinATieBreak winATieBreak;
            static readonly StandardTracker winAHalfTableEvent;
            static readonly StandardTracker winALittleHouseEvent;
            static readonly StandardTracker winASkittlesEvent;
            static readonly StandardTracker winASquaresEvent;
            static readonly WinAllCareerEvents winAllCareerEvents;
            static readonly WinAllThrowdowns winAllThrowdowns;
            static readonly WinAMatchBoostFree winAMatchBoostFree;
            static readonly WinATournamentBoostFree winATournamentBoostFree;
            static readonly StandardTracker winGoldInATimedTrainingEvent;
            static readonly WinInStraightSets winInStraightSets;
            static readonly WinTheWorldChampionships winTheWorldChampionships;
            static readonly WinTwoEventsBackToBack winTwoEventsBackToBack;
            static readonly WinWorldChampsBoostFree winWorldChampsBoostFree;
            static readonly StandardTracker winYourFirstEvent;

            /// <summary>
            /// Every tracker gets the trophy id that OnTrophyWon will later look up in GetForId.
            /// Each id from 0 to 33 is used once here. Assigning the wrong id would win and queue a
            /// different trophy.
            /// </summary>
            static Record()
            {
                completeYourFirstTournament = new StandardTracker(0, OnTrophyWon);
                winYourFirstEvent = new StandardTracker(1, OnTrophyWon);
                complete5Tournaments = new Complete5Tournaments(2, OnTrophyWon);
                winInStraightSets = new WinInStraightSets(3, OnTrophyWon);
                winATieBreak = new WinATieBreak(4, OnTrophyWon);
                winAGame11_0 = new WinAGame11_0(5, OnTrophyWon);
                loseAGame0_11 = new LoseAGame0_11(6, OnTrophyWon);
                finish1stInATournament = new StandardTracker(7, OnTrophyWon);
                winGoldInATimedTrainingEvent = new StandardTracker(8, OnTrophyWon);
                winTwoEventsBackToBack = new WinTwoEventsBackToBack(9, OnTrophyWon);
                winAThrowdownEvent = new StandardTracker(10, OnTrophyWon);
                winALittleHouseEvent = new StandardTracker(11, OnTrophyWon);
                winASkittlesEvent = new StandardTracker(12, OnTrophyWon);
                attemptTheSameEventThreeTimesInARow = new AttemptTheSameEventThreeTimesInARow(27, OnTrophyWon);
                play13Games = new Play13Games(28, OnTrophyWon);
                hit50000ReputationPoints = new Hit50000ReputationPoints(29, OnTrophyWon);
                play75Rallies = new Play75Rallies(30, OnTrophyWon);
                winAMatchBoostFree = new WinAMatchBoostFree(31, OnTrophyWon);
                comeBackFrom0_10DownToWin = new ComeBackFrom0_10DownToWin(13, OnTrophyWon);
                winASquaresEvent = new StandardTracker(14, OnTrophyWon);
                winAHalfTableEvent = new StandardTracker(15, OnTrophyWon);
                openNationalBinder = new StandardTracker(16, OnTrophyWon);
                getA50MultiplierInHalfTable = new GetA50MultiplierInHalfTable(17, OnTrophyWon);
                winATournamentBoostFree = new WinATournamentBoostFree(32, OnTrophyWon);
                winAllThrowdowns = new WinAllThrowdowns(18, OnTrophyWon);
                playAndWinWithEveryBatInTheRange = new PlayAndWinWithEveryBatInTheRange(19, OnTrophyWon);
                play500Rallies = new Play500Rallies(20, OnTrophyWon);
                play100Games = new Play100Games(21, OnTrophyWon);
                openInternationalBinder = new StandardTracker(22, OnTrophyWon);
                hit100000ReputationPoints = new Hit100000ReputationPoints(23, OnTrophyWon);
                winAllCareerEvents = new WinAllCareerEvents(24, OnTrophyWon);
                winTheWorldChampionships = new WinTheWorldChampionships(25, OnTrophyWon);
                hit250000ReputationPoints = new Hit250000ReputationPoints(26, OnTrophyWon);
                winWorldChampsBoostFree = new WinWorldChampsBoostFree(33, OnTrophyWon);
            }

            /// <summary>
            /// A single boost use is passed to all three boost-free trackers, covering match,
            /// tournament and world-championship scope at once.
            /// </summary>
            public static void BoostUsed()
            {
                winAMatchBoostFree.BoostUsed();
                winATournamentBoostFree.BoostUsed();
                winWorldChampsBoostFree.BoostUsed();
            }

            /// <summary>
            /// EventStarted and EventCompleted both feed the same tracker with the event id, so the
            /// two calls need matching ids for that tracker to work.
            /// </summary>
            public static void EventCompleted(int id)
            {
                attemptTheSameEventThreeTimesInARow.Track(id);
            }

            public static void EventLost()
            {
                winTwoEventsBackToBack.TrackLoss();
            }

            public static void EventStarted(int id)
            {
                attemptTheSameEventThreeTimesInARow.EventStarted(id);
            }

            /// <summary>
            /// Only winTheWorldChampionships receives the event id. The other three trackers are
            /// notified with no arguments.
            /// </summary>
            public static void EventWon(int eventId)
            {
                winYourFirstEvent.Track();
                winTwoEventsBackToBack.TrackWin();
                winAllCareerEvents.Track();
                winTheWorldChampionships.Track(eventId);
            }

            /// <summary>
            /// p1 and p2 are the two players' final scores, passed through unchanged to the 0-11
            /// loss tracker.
            /// </summary>
            public static void GameComplete(int p1, int p2)
            {
                loseAGame0_11.Track(p1, p2);
                play13Games.Track();
                play100Games.Track();
            }

            /// <summary>
            /// firstTo is the game's target score. With it, the tie-break tracker can compare the
            /// final scores p1 and p2 against the target.
            /// </summary>
            public static void GameWon(int firstTo, int p1, int p2)
            {
                winATieBreak.Track(firstTo, p1, p2);
                winAGame11_0.Track(p1, p2);
                comeBackFrom0_10DownToWin.Track();
            }

            /// <summary>
            /// Passes the multiplier reached in a half-table event. The tracker decides on its own
            /// whether that value qualifies.
            /// </summary>
            public static void HalfTableComplete(int multiplier)
            {
                getA50MultiplierInHalfTable.Track(multiplier);
            }

            public static void HalfTableWon()
            {
                winAHalfTableEvent.Track();
            }

            public static void LittleHouseWon()
            {
                winALittleHouseEvent.Track();
            }

            /// <summary>
            /// Has no body, so reporting a completed match currently has no effect on any tracker.
            /// </summary>
            public static void MatchComplete()
            {
            }

            public static void MatchStarted()
            {
                winAMatchBoostFree.MatchStarted();
            }

            /// <summary>
            /// matchDetails must not be null, because HumanBatIndex is read from it directly. The
            /// bat tracker receives only that index.
            /// </summary>
            public static void MatchWon(IScoreCard scoreCard,
                MatchDetails matchDetails)
            {
                winInStraightSets.Track(scoreCard);
                playAndWinWithEveryBatInTheRange.TrackBat(matchDetails.HumanBatIndex);
                winAMatchBoostFree.Track();
            }

            /// <summary>
            /// Only the National and International levels are tracked. Opening the binder at any
            /// other level does nothing.
            /// </summary>
            public static void OpenBinder(CareerLevel careerLevel)
            {
                if (careerLevel == CareerLevel.National)
                {
                    openNationalBinder.Track();
                }
                else if (careerLevel == CareerLevel.International)
                {
                    openInternationalBinder.Track();
                }
            }
            
            /// <summary>
            /// Passes the running point totals after every point. The comeback tracker needs these
            /// to see a 0-10 deficit before GameWon reaches it.
            /// </summary>
            public static void PointComplete(int p1Points,
                int p2Points)
            {
                comeBackFrom0_10DownToWin.TrackPointComplete(p1Points, p2Points);
            }

            /// <summary>
            /// Each rally counts toward both the 75-rally and the 500-rally trophies.
            /// </summary>
            public static void RallyComplete()
            {
                play75Rallies.Track();
                play500Rallies.Track();
            }

            /// <summary>
            /// Takes no amount, so each threshold tracker reads the current reputation total itself
            /// when this is called.
            /// </summary>
            public static void ReputationIncreased()
            {
                hit50000ReputationPoints.Track();
                hit100000ReputationPoints.Track();
                hit250000ReputationPoints.Track();
            }
            
            public static void SkittlesWon()
            {
                winASkittlesEvent.Track();
            }
            
            public static void SquaresWon()
            {
                winASquaresEvent.Track();
            }

            /// <summary>
            /// A throwdown win counts both for the single-win trophy and for the win-all-throwdowns
            /// trophy.
            /// </summary>
            public static void ThrowdownWon()
            {
                winAThrowdownEvent.Track();
                winAllThrowdowns.Track();
            }

            public static void TrainingEventWon()
            {
                winGoldInATimedTrainingEvent.Track();
            }

            /// <summary>
            /// Both boost-free tournament trackers are told a tournament has begun, and only the
            /// world-championship tracker receives the tournament id.
            /// </summary>
            public static void TournamentStarted(int id)
            {
                winATournamentBoostFree.TournamentStarted();
                winWorldChampsBoostFree.TournamentStarted(id);
            }
            
            public static void TournamentCompleted()
            {
                completeYourFirstTournament.Track();
                complete5Tournaments.Track();
            }

            /// <summary>
            /// Called with the same id as TournamentStarted, so the world-championship boost-free
            /// tracker can match start and win.
            /// </summary>
            public static void TournamentWon(int id)
            {
                finish1stInATournament.Track();
                winATournamentBoostFree.Track();
                winWorldChampsBoostFree.Track(id);
            }
            
            #region Private Functions
            
            /// <summary>
            /// The callback every tracker in Record was built with. It is the only path in Record
            /// that wins a trophy and queues it for display.
            /// </summary>
            static void OnTrophyWon(int id)
            {
                // Builds a fresh Trophy from the catalogue, so IsWon reflects whatever the Trophy
                // reads at this moment rather than a cached copy.
                var trophy = GetForId(id);
                // A tracker that fires again for an already won trophy is ignored here. This
                // prevents a second Win call and a duplicate id in the display lists.
                if (trophy.IsWon)
                {
                    return;
                }

                trophy.Win();
                // Queues the id for the screen the catalogue assigns. For example, trophy 29
                // (Binder) goes to binderTrophies and trophy 5 (GameResults) goes to
                // gameResultsTrophies. A screen value outside these four cases queues nothing.
                switch (trophy.Screen)
                {
                    case TrophyDisplayScreen.Binder:
                        binderTrophies.Add(id);
                        break;
                    case TrophyDisplayScreen.CareerResults:
                        careerResultsTrophies.Add(id);
                        break;
                    case TrophyDisplayScreen.GameResults:
                        gameResultsTrophies.Add(id);
                        break;
                    case TrophyDisplayScreen.MatchResults:
                        matchResultsTrophies.Add(id);
                        break;
                }
            }

            #endregion
        }

        #endregion
    }
}
