/*
 * Holds a fixed catalogue of 27 PZB events in a static array that LC fills, and answers queries
 * about that catalogue. LC must run before anything else, because every other member reads the
 * array. Each slot is built by its own factory whose id constant equals the slot. The array splits
 * into three runs of nine by tier (SZB.AB, BB, CB), which WB, YB and XB return. Progress checks
 * compare JPB.QB.YB.JD or an event's DC with the thresholds in the static fields, and counts of
 * events whose DC is 1 feed FC, KC and IC.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class RZB
    {
        /// <summary>
        /// DC and EC compare JPB.QB.YB.JD with AB and DB, and BC and CC read the event at index EB,
        /// which with 26 is the last slot of the 27-element array. These fields are mutable, so
        /// assigning them changes those answers at run time.
        /// </summary>
        public static int AB = 25;
        public static int BB = 8;
        public static int CB = 17;
        public static int DB = 26;
        public static int EB = 26;
        
        /// <summary>
        /// Null until LC runs, and every member except LC and the factories dereferences it, so
        /// calling one earlier throws NullReferenceException.
        /// </summary>
        [ItemNotNull] [NotNull] static PZB[] events;
        
        /// <summary>
        /// Returns the array itself typed as IEnumerable, not a copy.
        /// </summary>
        [ItemNotNull, Pure, NotNull] public static IEnumerable<PZB> UB() => events;

        [NotNull, Pure] public static PZB VB(int a)
        {
            // The index goes through GK.EB with bounds 0 and Length - 1 before use, instead of
            // indexing with a directly.
            var index = GK.EB(a, min: 0, max: events.Length - 1);
            return events[index];
        }

        /// <summary>
        /// Slots 0–8, the nine events built with tier SZB.AB; ToList makes a new list on each call,
        /// so edits to it do not reach the array.
        /// </summary>
        [NotNull, Pure, ItemNotNull] public static IList<PZB> WB() => events.Take(count: 9).ToList();

        /// <summary>
        /// Slots 18–26, tier SZB.CB; the middle run is YB below, so the method order differs from
        /// the slot order.
        /// </summary>
        [NotNull, Pure, ItemNotNull] public static IList<PZB> XB() => events.Skip(count: 18).Take(count: 9).ToList();

        /// <summary>
        /// Slots 9–17, tier SZB.BB.
        /// </summary>
        [NotNull, Pure, ItemNotNull] public static IList<PZB> YB() => events.Skip(count: 9).Take(count: 9).ToList();

        /// <summary>
        /// Treats the FC value that AC returns as a slot index and fetches that event through VB,
        /// so it gets the same GK.EB bounds handling as any other index.
        /// </summary>
        [NotNull, Pure] public static PZB ZB(int a)
        {
            var index = AC(a);
            return VB(index);
        }

        /// <summary>
        /// Scans in array order and returns FC of the last event whose LC is not above a, stopping
        /// at the first event whose LC is greater than a; the result only marks the highest reached
        /// threshold if LC does not decrease along the array. Example: with LC values 0, 2000, 5000
        /// and a = 3000, the loop passes slots 0 and 1, meets 5000 &gt; 3000 and returns slot 1's
        /// FC.
        /// </summary>
        [Pure] public static int AC(int a)
        {
            // Starting from slot 0 means an a below every LC still returns slot 0's FC rather than
            // failing.
            var current = events[index: 0];
            foreach (var pzb in events)
            {
                if (pzb.LC > a)
                {
                    return current.FC;
                }
                current = pzb;
            }
            // Reached when no LC exceeds a, giving the last slot's FC.
            return current.FC;
        }
        
        /// <summary>
        /// True once the last event's DC is no longer int.MaxValue, the same sentinel
        /// FaultsPersonalBestText treats as nothing recorded.
        /// </summary>
        [Pure] public static bool BC() => VB(EB).DC != int.MaxValue;
        
        /// <summary>
        /// Uses the same DC == 1 test that IsTopRanked applies to every event, here only to the
        /// last slot.
        /// </summary>
        [Pure] public static bool CC() => VB(EB).DC == 1;
        
        /// <summary>
        /// With AB = 25 and DB = 26, DC turns true one step of JD earlier than EC.
        /// </summary>
        [Pure] public static bool DC() => JPB.QB.YB.JD >= AB;
        
        [Pure] public static bool EC() => JPB.QB.YB.JD >= DB;

        /// <summary>
        /// All stops at the first event whose DC is not 1.
        /// </summary>
        [Pure] public static bool FC() => UB().All(IsTopRanked);

        /// <summary>
        /// Returns the event one slot after JPB.QB.YB.JD and stays on the last slot once JD reaches
        /// it. Example: JD 5 gives slot 6 and JD 26 gives slot 26. A JD below -1 or above 26
        /// indexes out of range and throws.
        /// </summary>
        [NotNull, Pure] public static PZB GC
        {
            get
            {
                var index = JPB.QB.YB.JD;
                if (index < events.Length - 1) index++;
                return events[index];
            }
        }
        
        [Pure] public static int HC => GC.LC;
        
        /// <summary>
        /// Number of events whose DC is not 1: 27 minus KC, so IC reaches 0 exactly when FC is
        /// true.
        /// </summary>
        [Pure] public static int IC => JC - KC;
        
        [Pure] public static int JC => events.Length;
        
        [Pure] public static int KC => events.Count(IsTopRankedCounted);

        /// <summary>
        /// Replaces the whole array on each call, discarding any events built earlier. The slot
        /// order here defines the indexes used by VB, WB, XB, YB and GC, and each factory's id
        /// matches its slot.
        /// </summary>
        [UsedImplicitly, NotNull] public static void LC()
        {
            events = new PZB[27];

            events[index: 0] = CreateAccuracyZones();
            events[index: 1] = CreateRubberVisionOpen();
            events[index: 2] = CreateSkittles();
            events[index: 3] = CreateChaudharyChallenge();
            events[index: 4] = CreateMostReturns();
            events[index: 5] = CreateVasquezVantage();
            events[index: 6] = CreateCompletelyBattyLeague();
            events[index: 7] = CreateLittleHouse();
            events[index: 8] = CreateClubChamps();
            events[index: 9] = CreateMostReturnsII();
            events[index: 10] = CreateSpinDoctorsSatellite();
            events[index: 11] = CreateSquares();
            events[index: 12] = CreateHalvorsensHideout();
            events[index: 13] = CreateHalfTable();
            events[index: 14] = CreateBengtssonBrawl();
            events[index: 15] = CreateShortBackAndSidesLeague();
            events[index: 16] = CreateSkittlesII();
            events[index: 17] = CreateNationalAssessment();
            events[index: 18] = CreateAccuracyZonesII();
            events[index: 19] = CreateSlickDangerousInvitational();
            events[index: 20] = CreateSquaresII();
            events[index: 21] = CreateFerreiraRocher();
            events[index: 22] = CreateHalfTableII();
            events[index: 23] = CreateSchulzOut();
            events[index: 24] = CreateHighHitsHyperLeague();
            events[index: 25] = CreateLittleHouseII();
            events[index: 26] = CreateWorldChamps();
        }

        /// <summary>
        /// Each factory passes fixed numbers, a prompt and a title to a PZB subtype. FAC and BAC
        /// events also receive a delegate that turns a PNB record into personal-best text, while
        /// CAC and DAC events receive none.
        /// </summary>
        [NotNull] static PZB CreateAccuracyZones()
        {
            const int id = 0;
            const SZB tier = SZB.AB;
            const string title = "Accuracy Zones";
            const string prompt = "Hit select to test your accuracy with Wiff Waff.";
            return new FAC(6, id, tier, 2000, 100, 0, prompt, title, $"Target practice for the Table Tennis player - Accuracy Zones will sharpen your ball placement skills.", "Wiff Waff", null, AccuracyZonesBest);
        }
        
        [NotNull] static PZB CreateRubberVisionOpen()
        {
            const int id = 1;
            const SZB tier = SZB.AB;
            const string title = "The Rubber Vision Open";
            const string prompt = "Hit select to enter the Rubber Vision Open.";
            // The two counts after the name follow the label text: "First to 5, Single Set" pairs
            // with 1 and 5 here, "Best of 3" with 3 in Club Champs, and "First to 11" with 11 in
            // the later events.
            return new DAC(2, id, tier, 3000, 200, 0, prompt, title, "Knockout", "First to 5, Single Set", "Teresa Hernandez", 1, 5, new [] { 0, 1, 2, 3, 4 }, EAC.BB);
        }

        [NotNull] static PZB CreateSkittles()
        {
            const int id = 2;
            const SZB tier = SZB.AB;
            const string title = "Skittles";
            const string prompt = "Hit select to play Skittles with Wiff Waff.";
            return new BAC(6, id, tier, 3500, 200, 2500, prompt, title, $"Bowling meets Table Tennis... In Skittles, it's time to use your ball to knock down the pins!", "Wiff Waff", null, SkittlesBest);
        }

        [NotNull] static PZB CreateChaudharyChallenge()
        {
            const int id = 3;
            const SZB tier = SZB.AB;
            const string title = "Chaudhary Challenge";
            const string prompt = "Hit select to take on Arjun!";
            // The two counts after the fifth number follow the label: "First to 5, Best of 3"
            // gives 3 and 5 here, and Ferreira Rocher's "First to 11, Best of 5" gives 5 and 11.
            return new CAC(3, id, tier, 4000, 200, 5000, prompt, title, "First to 5, Best of 3", 5, 3, 5, 400, false);
        }

        [NotNull] static PZB CreateMostReturns()
        {
            const int id = 4;
            const SZB tier = SZB.AB;
            const string title = "Most Returns";
            const string prompt = "Hit select to train with Juan.";
            return new FAC(1, id, tier, 3000, 200, 8000, prompt, title, $"In Most Returns, you'll need patience, stamina and a clear focus to keep the ball in play for as long as possible.", "Juan Bautista", 10, MostReturnsBest);
        }

        [NotNull] static PZB CreateVasquezVantage()
        {
            const int id = 5;
            const SZB tier = SZB.AB;
            const string title = "Vasquez Vantage";
            const string prompt = "Hit select to challenge Thiago!";
            return new CAC(4, id, tier, 5500, 400, 18000, prompt, title, "First to 5, Best of 3", 9, 3, 5, 550, false);
        }
        
        [NotNull] static PZB CreateCompletelyBattyLeague()
        {
            const int id = 6;
            const SZB tier = SZB.AB;
            const string title = "Completely Batty League";
            const string prompt = "Hit select to enter the Completely Batty League.";
            return new DAC(6, id, tier, 6000, 400, 18000, prompt, title, "League", "First to 5, Single Set", "Isabella Villalba", 1, 5, new [] { 4, 5, 6, 7, 8 }, EAC.CB);
        }
        
        [NotNull] static PZB CreateLittleHouse()
        {
            const int id = 7;
            const SZB tier = SZB.AB;
            const string title = "Little House";
            const string prompt = "Hit select to play Little House.";
            return new BAC(0, id, tier, 5000, 400, 26000, prompt, title, $"Serving is the aim of the game in Little House. Spin the ball home for maximum points. Remember your advanced serve - you'll need it!", "Wiff Waff", null, LittleHouseBest);
        }

        [NotNull] static PZB CreateClubChamps()
        {
            const int id = 8;
            const SZB tier = SZB.AB;
            const string title = "Club Champs";
            const string prompt = "Hit select to enter the Club Championships.";
            return new DAC(5, id, tier, 10000, 700, 35000, prompt, title, "Group-Based Knockout", "First to 5, Best of 3", "Maxine Smalec", 3, 5, new [] { 7, 8, 9, 10, 11, 12 }, EAC.AB);
        }

        [NotNull] static PZB CreateMostReturnsII()
        {
            const int id = 9;
            const SZB tier = SZB.BB;
            const string title = "Most Returns II";
            const string prompt = "Hit select to train with Tobias.";
            return new FAC(2, id, tier, 7000, 500, 46000, prompt, title, "The Most Returns training event is back and this time it's serious! There's clearly not enough time to win gold ... or is there?", "Tobias Mueller", 16, MostReturnsIIBest);
        }

        [NotNull] static PZB CreateSpinDoctorsSatellite()
        {
            const int id = 10;
            const SZB tier = SZB.BB;
            const string title = "Spin Doctors Satellite Event";
            const string prompt = "Hit select to enter the Spin Doctors Satellite Event.";
            return new DAC(4, id, tier, 9500, 500, 49000, prompt, title, "Knockout", "First to 5, Best of 3", "Omri Brecher", 3, 5, new [] { 10, 11, 12, 13, 14 }, EAC.BB);
        }

        [NotNull] static PZB CreateSquares()
        {
            const int id = 11;
            const SZB tier = SZB.BB;
            const string title = "Squares";
            const string prompt = "Hit select to play Squares with Dilys.";
            return new BAC(1, id, tier, 13000, 1000, 53000, prompt, title, "Squares throws out the rulebook ... and the table. Are you accurate enough to hit the tiny target? We'll soon find out!", "Dilys Morgan", 15, SquaresBest);
        }

        [NotNull] static PZB CreateHalvorsensHideout()
        {
            const int id = 12;
            const SZB tier = SZB.BB;
            const string title = "Halvorsen's Hideout";
            const string prompt = "Hit select to take on Niklas!";
            return new CAC(6, id, tier, 8000, 500, 66000, prompt, title, "First to 11, Best of 3", 12, 3, 11, 1000, false);
        }

        [NotNull] static PZB CreateHalfTable()
        {
            const int id = 13;
            const SZB tier = SZB.BB;
            const string title = "Half Table";
            const string prompt = "Hit select to play Half Table.";
            return new FAC(0, id, tier, 8000, 500, 74000, prompt, title, $"Prove your ball control with Half Table. It's easy enough to get a few hundred points, but can you get enough for gold?", "Wiff Waff", null, HalfTableBest);
        }

        [NotNull] static PZB CreateBengtssonBrawl()
        {
            const int id = 14;
            const SZB tier = SZB.BB;
            const string title = "Bengtsson Brawl";
            const string prompt = "Hit select to go head to head with Lars!";
            return new CAC(3, id, tier, 11000, 1000, 82000, prompt, title, "First to 11, Best of 3", 17, 3, 11, 800, false);
        }
                
        [NotNull] static PZB CreateShortBackAndSidesLeague()
        {
            const int id = 15;
            const SZB tier = SZB.BB;
            const string title = "Short Back And Sides League";
            const string prompt = "Hit select to enter the Short Back And Sides League.";
            return new DAC(6, id, tier, 10500, 750, 88500, prompt, title, "League", "First to 5, Best of 3", "Yegor Willems", 3, 5, new [] { 14, 15, 16, 17, 18 }, EAC.CB);
        }

        [NotNull] static PZB CreateSkittlesII()
        {
            const int id = 16;
            const SZB tier = SZB.BB;
            const string title = "Skittles II";
            const string prompt = "Hit select to play Skittles with Wiff Waff.";
            return new BAC(2, id, tier, 10000, 750, 97000, prompt, title, "It's another, harder attack of the Skittles - knock them down as fast as you can!", "Wiff Waff", null, SkittlesIIBest);
        }

        [NotNull] static PZB CreateNationalAssessment()
        {
            const int id = 17;
            const SZB tier = SZB.BB;
            const string title = "National Assessment";
            const string prompt = "Hit select to enter the National Assessment.";
            return new DAC(5, id, tier, 25000, 2000, 115000, prompt, title, "Group-Based Knockout", "First to 5, Best of 3", "Alessandro Ramos", 3, 5, new [] { 17, 18, 19, 20, 21, 22 }, EAC.AB);
        }
        
        [NotNull] static PZB CreateAccuracyZonesII()
        {
            const int id = 18;
            const SZB tier = SZB.CB;
            const string title = "Accuracy Zones II";
            const string prompt = "Hit select to hone your accuracy with Wiff Waff.";
            return new FAC(6, id, tier, 16000, 1000, 140000, prompt, title, $"This Accuracy Zones training test isn't for the faint of heart. Focus, and hold your nerve - it's gonna get fast!", "Wiff Waff", null, AccuracyZonesIIBest);
        }

        [NotNull] static PZB CreateSlickDangerousInvitational()
        {
            const int id = 19;
            const SZB tier = SZB.CB;
            const string title = "Slick Dangerous Invitational";
            const string prompt = "Hit select to enter the Slick Dangerous Invitational.";
            return new DAC(6, id, tier, 19000, 1500, 140000, prompt, title, "Knockout", "First to 11, Single Set", "Lars Bengtsson", 1, 11, new [] { 19, 20, 21, 22, 23 }, EAC.BB);
        }
        
        [NotNull] static PZB CreateSquaresII()
        {
            const int id = 20;
            const SZB tier = SZB.CB;
            const string title = "Squares II";
            const string prompt = "Hit select to play Squares with Itsuki.";
            return new BAC(3, id, tier, 20000, 1500, 159000, prompt, title, $"Don't worry - the squares aren't any smaller ... but Itsuki is one mean opponent who likes to spin. Can you hold out for zero faults?", "Shibata Itsuki", 29, SquaresIIBest);
        }

        [NotNull] static PZB CreateFerreiraRocher()
        {
            const int id = 21;
            const SZB tier = SZB.CB;
            const string title = "Ferreira Rocher";
            const string prompt = "Hit select to battle Afonso!";
            return new CAC(2, id, tier, 17000, 1000, 175000, prompt, title, "First to 11, Best of 5", 21, 5, 11, 4000, false);
        }
        
        [NotNull] static PZB CreateHalfTableII()
        {
            const int id = 22;
            const SZB tier = SZB.CB;
            const string title = "Half Table II";
            const string prompt = "Hit select to play Half Table.";
            return new FAC(1, id, tier, 18000, 1000, 192000, prompt, title, $"Somehow Half Table just got harder - the targets are impatient and time is hardly on your side. It takes a real pro to get gold in this game!", "Wiff Waff", null, HalfTableIIBest);
        }

        [NotNull] static PZB CreateSchulzOut()
        {
            const int id = 23;
            const SZB tier = SZB.CB;
            const string title = "Schulz Out";
            const string prompt = "Hit select to challenge Lukas!";
            return new CAC(4, id, tier, 22000, 1500, 216000, prompt, title, "First to 11, Best of 5", 27, 5, 11, 5000, false);
        }
         
        [NotNull] static PZB CreateHighHitsHyperLeague()
        {
            const int id = 24;
            const SZB tier = SZB.CB;
            const string title = "High Hits Hyper League";
            const string prompt = "Hit select to enter the High Hits Hyper League.";
            return new DAC(1, id, tier, 20000, 1500, 240000, prompt, title, "League", "First to 11, Single Set", "Mikkel Kristensen", 1, 11, new [] { 23, 24, 25, 26, 27 }, EAC.CB);
        }

        [NotNull] static PZB CreateLittleHouseII()
        {
            const int id = 25;
            const SZB tier = SZB.CB;
            const string title = "Little House II";
            const string prompt = "Hit select to play Little House with Wiff Waff.";
            return new BAC(4, id, tier, 26000, 1500, 260000, prompt, title, $"The ultimate test of serving - do you have what it takes to bend that ball into the Little House? Probably not!", "Wiff Waff", null, LittleHouseIIBest);
        }

        [NotNull] static PZB CreateWorldChamps()
        {
            const int id = 26;
            const SZB tier = SZB.CB;
            const string title = "World Champs";
            const string prompt = "Hit select to enter the World Championships.";
            return new DAC(5, id, tier, 50000, 3000, 292000, prompt, title, "Group-Based Knockout", "First to 11, Best of 3", "Kao Jianjun", 3, 11, new [] { 26, 27, 28, 29, 30, 31 }, EAC.AB);
        }
        
        /// <summary>
        /// Null and 0 both count as no best, so a best of 0 shows the set prompt. Otherwise the
        /// best and JK.IB(unit, best) fill the format string through JK.BB; for example, 1200 with
        /// "return" passes 1200 and the result of JK.IB("return", 1200).
        /// </summary>
        [NotNull, Pure, ItemNotNull] static string PersonalBestText(int? best, [NotNull] string unit) => best.HasValue && best != 0
                ? JK.BB("Your Personal Best is {0:N0} {1}. Hit select to beat it!", new object[] { best, JK.IB(unit, count: best.Value) })
                : "Hit select to set a Personal Best!";

        /// <summary>
        /// Fewer faults is the better result here. Both null and int.MaxValue mean nothing
        /// recorded, and 0 gets its own message because it cannot be beaten. Example: 3 takes the
        /// formatted branch with the unit "fault", while int.MaxValue shows the set prompt.
        /// </summary>
        [ItemCanBeNull, Pure, ItemNotNull] static string FaultsPersonalBestText(int? fewestFaults) => fewestFaults.HasValue && fewestFaults != int.MaxValue 
                ? fewestFaults == 0 
                    ? "Your Personal Best is 0 faults! You can't top that - just play for fun!" 
                    : JK.BB("Your Personal Best is {0:N0} {1}. Hit select to beat it!", new object[] { fewestFaults, JK.IB("fault", count: fewestFaults.Value) })
                : "Hit select to set a Personal Best!";
            
        /// <summary>
        /// Same test as IsTopRankedCounted: FC uses this one and KC uses the other, so changing
        /// only one makes FC and IC disagree.
        /// </summary>
        [Pure]
        static bool IsTopRanked(PZB pzb) => pzb.DC == 1;
            
        [Pure]
        static bool IsTopRankedCounted(PZB pzb) => pzb.DC == 1;
            
        /// <summary>
        /// Count-based events read HE from the record, while the two Squares events read IE and use
        /// the fault wording.
        /// </summary>
        [NotNull, Pure, ItemNotNull] static string AccuracyZonesBest(PNB record) => PersonalBestText(record.HE(), unit: "zone");

        [NotNull, Pure, ItemNotNull] static string SkittlesBest(PNB record) => PersonalBestText(record.HE(), unit: "skittle");

        [NotNull, Pure, ItemNotNull] static string MostReturnsBest(PNB record) => PersonalBestText(record.HE(), unit: "return");

        [NotNull, Pure, ItemNotNull] static string LittleHouseBest(PNB record) => PersonalBestText(record.HE(), unit: "house");

        [NotNull, Pure, ItemNotNull] static string MostReturnsIIBest(PNB record) => PersonalBestText(record.HE(), unit: "return");

        [NotNull, Pure, ItemNotNull] static string SquaresBest(PNB record) => FaultsPersonalBestText(record.IE());

        [NotNull, Pure, ItemNotNull] static string HalfTableBest(PNB record) => PersonalBestText(record.HE(), unit: "point");

        [NotNull, Pure, ItemNotNull] static string SkittlesIIBest(PNB record) => PersonalBestText(record.HE(), unit: "skittle");

        [NotNull, Pure, ItemNotNull] static string AccuracyZonesIIBest(PNB record) => PersonalBestText(record.HE(), unit: "zone");

        [NotNull, Pure, ItemNotNull] static string SquaresIIBest(PNB record) => FaultsPersonalBestText(record.IE());

        [NotNull, Pure, ItemNotNull] static string HalfTableIIBest(PNB record) => PersonalBestText(record.HE(), unit: "point");

        [NotNull, Pure, ItemNotNull] static string LittleHouseIIBest(PNB record) => PersonalBestText(record.HE(), unit: "house");
    }
}
