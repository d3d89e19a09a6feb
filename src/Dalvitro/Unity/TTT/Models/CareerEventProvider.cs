  /*
   * Holds the 27 career events in one static array filled by Initialise and answers every career
   * query from it. Each private factory builds one training, tournament, mini-game or throwdown
   * event with its arena, level, prize, reward and unlock threshold, and Initialise stores it in
   * the slot matching its index. Id lookups clamp, the level lists cut the array into blocks of
   * nine, and the reputation lookup walks the rising thresholds. Unlock checks compare the
   * LastUnlockedId kept in Settings.Career.Events with the fixed ids, while win counts and
   * championship checks read each event's BestFinish. Initialise must run before any other member
   * is used.
   */
  using System.Collections.Generic;
  using System.Linq;
  using Dalvitro.Unity.TTT.Data;
  using Dalvitro.Unity.Extensions;
  using Dalvitro.Unity.TTT.Interfaces;

  namespace Dalvitro.Unity.TTT.Models
  {
    /// <summary>
    /// Static registry of the fixed career event list; every query here reads the array built by
    /// Initialise, so none may be called before it.
    /// </summary>
    public class CareerEventProvider
    {
      /// <summary>
      /// Index of the last arcade event; HaveAllArcadeEventsBeenUnlocked compares the last unlocked
      /// id against it, so with 27 events that means all but the final one.
      /// </summary>
      public static int MaxArcadeEventId = 25;
      /// <summary>
      /// Equals the last index of the Club block (slots 0-8) that GetForClub returns.
      /// </summary>
      public static int MaxClubId = 8;
      /// <summary>
      /// Equals the last index of the National block (slots 9-17) that GetForNational returns.
      /// </summary>
      public static int MaxNationalId = 17;
      /// <summary>
      /// Same value as WorldChampionshipsId: the last international event is the championship
      /// itself, and unlocking it means everything is unlocked.
      /// </summary>
      public static int MaxInternationalId = 26;
      /// <summary>
      /// Must stay equal to the last index built in Initialise (26), since the championship queries
      /// look it up by this id.
      /// </summary>
      public static int WorldChampionshipsId = 26;

      /// <summary>
      /// Null until Initialise runs; every query below dereferences it, so calling one earlier
      /// throws a NullReferenceException.
      /// </summary>
      private static EventModel[] events;

      /// <summary>
      /// Hands out the array itself typed as IEnumerable, not a copy, so the elements callers see
      /// are the same objects the other queries read.
      /// </summary>
      public static IEnumerable<EventModel> GetAll()
      {
        return events;
      }

      /// <summary>
      /// Out-of-range ids are clamped rather than thrown on, so -3 returns event 0 and 40 returns
      /// event 26.
      /// </summary>
      public static EventModel GetById(int id)
      {
        // The upper bound comes from the array length rather than WorldChampionshipsId, so both
        // the clamp and the constants must follow the array size.
        int index = id.Collar(0, events.Length - 1);

        return events[index];
      }

      /// <summary>
      /// The three level queries slice by position: 0-8 Club, 9-17 National, 18-26 International.
      /// They rely on Initialise keeping that grouping in nine-event blocks.
      /// </summary>
      public static IList<EventModel> GetForClub()
      {
        // Takes slots 0-8. ToList builds a new list, so adding or removing items changes only the
        // caller's list, while the event objects in it are still shared with the array.
        return events.Take(9).ToList();
      }

      public static IList<EventModel> GetForInternational()
      {
        // Skips the 18 Club and National events and takes slots 18-26, so the World Championships
        // event is the last item of this list.
        return events.Skip(18).Take(9).ToList();
      }

      public static IList<EventModel> GetForNational()
      {
        // Skips the nine Club events and takes slots 9-17.
        return events.Skip(9).Take(9).ToList();
      }

      /// <summary>
      /// The id found is passed through GetById, so the result always lands in range. Example: r =
      /// 140000 passes events 0-19, since event 19's threshold equals r, stops at event 20 (159000)
      /// and returns event 19.
      /// </summary>
      public static EventModel GetMaxEventWithThresholdBelowReputation(int r)
      {
        return GetById(GetMaxEventIdWithThresholdBelowReputation(r));
      }

      /// <summary>
      /// Walks events in array order and returns the last one whose threshold is at or below r,
      /// stopping at the first that exceeds it. Thresholds must rise (or stay equal) along the
      /// array for this to be right. Example: r = 20000 passes events 0-6 (thresholds up to 18000),
      /// stops at event 7 (26000) and returns 6.
      /// </summary>
      public static int GetMaxEventIdWithThresholdBelowReputation(int r)
      {
        // Starting from event 0 means a reputation below every threshold still yields event 0;
        // event 0 has threshold 0, so this only matters if that changes.
        var event1 = events[0];

        // Event 0 is tested again on the first pass; with its threshold of 0 and a reputation of
        // at least 0 this only sets event1 to itself.
        foreach (var event2 in events)
        {
          // The comparison is strict, so a threshold equal to r counts as reached. Example: r =
          // 18000 passes both event 5 and event 6, which share that threshold, and the loop goes
          // on to event 7.
          if (event2.Threshold > r)
          {
            // Returns the previous event's Id, not its index; the two coincide only while each
            // event's index argument matches its array slot.
            return event1.Id;
          }
          // Remembers the last event reached, so the next event that fails can return it.
          event1 = event2;
        }

        // Reached only when no threshold is above r, for example r = 300000, which returns the Id
        // of event 26.
        return event1.Id;
      }

      /// <summary>
      /// Looks the championship up through GetById, so WorldChampionshipsId must name the slot that
      /// Initialise gives to the championship.
      /// </summary>
      public static bool HasWorldChampionshipsBeenEntered()
      {
        // int.MaxValue is treated as "never entered"; any recorded finish replaces it.
        return GetById(WorldChampionshipsId).BestFinish != int.MaxValue;
      }

      /// <summary>
      /// Entering and winning are separate checks: a best finish of 3 counts as entered but not
      /// won.
      /// </summary>
      public static bool HasWorldChampionshipBeenWon()
      {
        // A best finish of 1 is the same test for a win that Won and HaveAllEventsBeenWon use.
        return GetById(WorldChampionshipsId).BestFinish == 1;
      }

      /// <summary>
      /// True from LastUnlockedId 25 upward. With MaxArcadeEventId at 25, unlocking event 25 is
      /// enough, and event 26 does not have to be unlocked.
      /// </summary>
      public static bool HaveAllArcadeEventsBeenUnlocked()
      {
        // Reads progress from Settings rather than from the events array, so this works even
        // before Initialise.
        return Settings.Career.Events.LastUnlockedId >= MaxArcadeEventId;
      }

      /// <summary>
      /// Needs LastUnlockedId of 26 or more, so this holds only once the championship itself is
      /// unlocked.
      /// </summary>
      public static bool HaveAllEventsBeenUnlocked()
      {
        // Uses MaxInternationalId, which holds the same value as WorldChampionshipsId.
        return Settings.Career.Events.LastUnlockedId >= MaxInternationalId;
      }

      /// <summary>
      /// Every one of the 27 events needs a best finish of 1, so any event not yet entered makes
      /// this false.
      /// </summary>
      public static bool HaveAllEventsBeenWon()
      {
        // Goes through GetAll, so before Initialise this throws instead of returning true for an
        // empty set.
        return GetAll().All(e => e.BestFinish == 1);
      }

      /// <summary>
      /// The event after the last unlocked one; once the last event is unlocked it stays on that
      /// event instead of running past the end.
      /// </summary>
      public static EventModel NextEvent
      {
        // Example: LastUnlockedId 5 gives event 6, and LastUnlockedId 26 stays on event 26.
        get
        {
          // Unlike GetById this does not clamp, so the stored id must lie between -1 and 26; -1
          // yields event 0.
          var index = Settings.Career.Events.LastUnlockedId;

          // Moves one step only while a later slot exists, which keeps the index inside the array
          // at the top end.
          if (index < events.Length - 1)
          {
            index += 1;
          }

          // A plain index into the array, so the result comes from the array slot and not from a
          // search by Id.
          return events[index];
        }
      }

      public static int NextEventThreshold
      {
        get
        {
          // Example: LastUnlockedId 8 makes event 9 the next one, so this returns 46000.
          return NextEvent.Threshold;
        }
      }

      /// <summary>
      /// Number of events not yet won, where won means a best finish of 1.
      /// </summary>
      public static int Remaining
      {
        get
        {
          // Both operands read the array, so before Initialise this throws. Example: 27 events
          // with 4 won gives 23.
          return Total - Won;
        }
      }

      public static int Total
      {
        get
        {
          // Always 27 once Initialise has run, since the array size is fixed there.
          return events.Length;
        }
      }

      public static int Won
      {
        get
        {
          // Same test as HaveAllEventsBeenWon, so Remaining is 0 exactly when that method returns
          // true.
          return events.Count(e => e.BestFinish == 1);
        }
      }

      /// <summary>
      /// Fills the array consumed by every static query; slot order defines the level groupings and
      /// the rising thresholds used above.
      /// </summary>
      public static void Initialise()
      {
        // Size must match the nine-per-level slicing and WorldChampionshipsId; adding an event
        // means updating those too.
        events = new EventModel[27];

        // Each factory returns a new object, so calling Initialise a second time replaces every
        // slot, and lists or references taken earlier keep pointing at the old objects.
        events[ 0] = GetEvent_00();
        events[ 1] = GetEvent_01();
        events[ 2] = GetEvent_02();
        events[ 3] = GetEvent_03();
        events[ 4] = GetEvent_04();
        events[ 5] = GetEvent_05();
        events[ 6] = GetEvent_06();
        events[ 7] = GetEvent_07();
        events[ 8] = GetEvent_08();
        events[ 9] = GetEvent_09();
        events[10] = GetEvent_10();
        events[11] = GetEvent_11();
        events[12] = GetEvent_12();
        events[13] = GetEvent_13();
        events[14] = GetEvent_14();
        events[15] = GetEvent_15();
        events[16] = GetEvent_16();
        events[17] = GetEvent_17();
        events[18] = GetEvent_18();
        events[19] = GetEvent_19();
        events[20] = GetEvent_20();
        events[21] = GetEvent_21();
        events[22] = GetEvent_22();
        events[23] = GetEvent_23();
        events[24] = GetEvent_24();
        events[25] = GetEvent_25();
        // Slot 26 must hold the championship for WorldChampionshipsId, MaxInternationalId and the
        // International slice to agree.
        events[26] = GetEvent_26();
      }

      /// <summary>
      /// Its threshold of 0 makes it reachable at any reputation of 0 or more. The index argument
      /// must equal the slot Initialise assigns, because the reputation lookup returns Id and
      /// GetById resolves it by slot.
      /// </summary>
      private static EventModel GetEvent_00()
      {
        // The textProvider lambda is stored, not run here; it reads the personal best from the
        // object passed in each time it is invoked.
        return new TrainingEventModel
        (
          arenaIndex: 6,
          index: 0,
          level: CareerLevel.Club,
          prize: 2000,
          reward: 100,
          threshold: 0,
          name: TempTranslationsProvider.Get("CareerEvent_00.Name"),
          opponent: "Wiff Waff",
          description: TempTranslationsProvider.Get("CareerEvent_00.Description"),
          textProvider: (ms) => GetArcadeTickerText(ms.LoadAscendingIntegerPersonalBest())
        );
      }

      /// <summary>
      /// First tournament; its opponentIds list holds five entries (0-4).
      /// </summary>
      private static EventModel GetEvent_01()
      {
        return new TournamentEventModel
        (
          arenaIndex: 2,
          index: 1,
          level: CareerLevel.Club,
          prize: 3000,
          reward: 200,
          threshold: 1500,
          name: TempTranslationsProvider.Get("CareerEvent_01.Name"),
          eventType: TempTranslationsProvider.Get("CareerEvent_01.EventType"),
          gameStyle: TempTranslationsProvider.Get("CareerEvent_01.GameStyle"),
          opponent: "Teresa Hernandez",
          numberOfSets: 1,
          firstTo: 5,
          opponentIds: new int[] { 0, 1, 2, 3, 4 },
          tournamentType: TournamentType.Knockout
        );
      }

      private static EventModel GetEvent_02()
      {
        return new MiniGameEventModel
        (
          arenaIndex: 6,
          index: 2,
          level: CareerLevel.Club,
          prize: 3500,
          reward: 200,
          threshold: 2500,
          name: TempTranslationsProvider.Get("CareerEvent_02.Name"),
          opponent: "Wiff Waff",
          description: TempTranslationsProvider.Get("CareerEvent_02.Description"),
          textProvider: (ms) => GetArcadeTickerText(ms.LoadAscendingIntegerPersonalBest())
        );
      }

      /// <summary>
      /// Throwdown constructors take arena and originalOpponent where the other event types take
      /// arenaIndex and opponent, so copying arguments between event types needs renaming.
      /// </summary>
      private static EventModel GetEvent_03()
      {
        return new ThrowdownEventModel
        (
          arena: 3,
          index: 3,
          level: CareerLevel.Club,
          prize: 4000,
          reward: 200,
          threshold: 5000,
          name: TempTranslationsProvider.Get("CareerEvent_03.Name"),
          challenge: TempTranslationsProvider.Get("CareerEvent_03.Challenge"),
          originalOpponent: 5,
          bestOf: 3,
          firstTo: 5
        );
      }

      private static EventModel GetEvent_04()
      {
        return new TrainingEventModel
        (
          arenaIndex: 1,
          index: 4,
          level: CareerLevel.Club,
          prize: 3000,
          reward: 200,
          threshold: 8000,
          name: TempTranslationsProvider.Get("CareerEvent_04.Name"),
          opponent: "Juan Bautista",
          description: TempTranslationsProvider.Get("CareerEvent_04.Description"),
          textProvider: (ms) => GetArcadeTickerText(ms.LoadAscendingIntegerPersonalBest())
        );
      }

      /// <summary>
      /// Shares threshold 18000 with event 6, so both open at the same reputation and the
      /// reputation lookup returns event 6 for any r from 18000 to 25999.
      /// </summary>
      private static EventModel GetEvent_05()
      {
        return new ThrowdownEventModel
        (
          arena: 4,
          index: 5,
          level: CareerLevel.Club,
          prize: 5500,
          reward: 400,
          threshold: 18000,
          name: TempTranslationsProvider.Get("CareerEvent_05.Name"),
          challenge: TempTranslationsProvider.Get("CareerEvent_05.Challenge"),
          originalOpponent: 9,
          bestOf: 3,
          firstTo: 5
        );
      }

      /// <summary>
      /// A League tournament whose opponentIds (4-8) overlap those of event 1 at opponent 4.
      /// </summary>
      private static EventModel GetEvent_06()
      {
        return new TournamentEventModel
        (
          arenaIndex: 6,
          index: 6,
          level: CareerLevel.Club,
          prize: 6000,
          reward: 400,
          threshold: 18000,
          name: TempTranslationsProvider.Get("CareerEvent_06.Name"),
          eventType: TempTranslationsProvider.Get("CareerEvent_06.EventType"),
          gameStyle: TempTranslationsProvider.Get("CareerEvent_06.GameStyle"),
          opponent: "Isabella Villalba",
          numberOfSets: 1,
          firstTo: 5,
          opponentIds: new int[] { 4, 5, 6, 7, 8 },
          tournamentType: TournamentType.League
        );
      }

      /// <summary>
      /// Its threshold of 26000 ends the 18000 plateau set by events 5 and 6.
      /// </summary>
      private static EventModel GetEvent_07()
      {
        return new MiniGameEventModel
        (
          arenaIndex: 0,
          index: 7,
          level: CareerLevel.Club,
          prize: 5000,
          reward: 400,
          threshold: 26000,
          name: TempTranslationsProvider.Get("CareerEvent_07.Name"),
          opponent: "Wiff Waff",
          description: TempTranslationsProvider.Get("CareerEvent_07.Description"),
          textProvider: (ms) => GetArcadeTickerText(ms.LoadAscendingIntegerPersonalBest())
        );
      }

      /// <summary>
      /// Last Club slot, matching MaxClubId; the GroupBasedKnockout tournaments (here, 17 and 26)
      /// close each block of nine and list six opponents instead of five.
      /// </summary>
      private static EventModel GetEvent_08()
      {
        return new TournamentEventModel
        (
          arenaIndex: 5,
          index: 8,
          level: CareerLevel.Club,
          prize: 10000,
          reward: 700,
          threshold: 35000,
          name: TempTranslationsProvider.Get("CareerEvent_08.Name"),
          eventType: TempTranslationsProvider.Get("CareerEvent_08.EventType"),
          gameStyle: TempTranslationsProvider.Get("CareerEvent_08.GameStyle"),
          opponent: "Maxine Smalec",
          numberOfSets: 3,
          firstTo: 5,
          opponentIds: new int[] { 7, 8, 9, 10, 11, 12 },
          tournamentType: TournamentType.GroupBasedKnockout
        );
      }

      /// <summary>
      /// First National slot; GetForNational starts here through Skip(9).
      /// </summary>
      private static EventModel GetEvent_09()
      {
        return new TrainingEventModel
        (
          arenaIndex: 2,
          index: 9,
          level: CareerLevel.National,
          prize: 7000,
          reward: 500,
          threshold: 46000,
          name: TempTranslationsProvider.Get("CareerEvent_09.Name"),
          opponent: "Tobias Mueller",
          description: TempTranslationsProvider.Get("CareerEvent_09.Description"),
          textProvider: (ms) => GetArcadeTickerText(ms.LoadAscendingIntegerPersonalBest())
        );
      }

      private static EventModel GetEvent_10()
      {
        return new TournamentEventModel
        (
          arenaIndex: 4,
          index: 10,
          level: CareerLevel.National,
          prize: 9500,
          reward: 500,
          threshold: 49000,
          name: TempTranslationsProvider.Get("CareerEvent_10.Name"),
          eventType: TempTranslationsProvider.Get("CareerEvent_10.EventType"),
          gameStyle: TempTranslationsProvider.Get("CareerEvent_10.GameStyle"),
          opponent: "Omri Brecher",
          numberOfSets: 3,
          firstTo: 5,
          opponentIds: new int[] { 10, 11, 12, 13, 14 },
          tournamentType: TournamentType.Knockout
        );
      }

      /// <summary>
      /// One of two events (the other is event 20) whose ticker reads the descending personal best;
      /// both still go through the same GetArcadeTickerText formatting.
      /// </summary>
      private static EventModel GetEvent_11()
      {
        return new MiniGameEventModel
        (
          arenaIndex: 1,
          index: 11,
          level: CareerLevel.National,
          prize: 13000,
          reward: 1000,
          threshold: 53000,
          name: TempTranslationsProvider.Get("CareerEvent_11.Name"),
          opponent: "Dilys Morgan",
          description: TempTranslationsProvider.Get("CareerEvent_11.Description"),
          textProvider: (ms) => GetArcadeTickerText(ms.LoadDescendingIntegerPersonalBest())
        );
      }

      /// <summary>
      /// The first throwdown with firstTo 11; the Club throwdowns use 5.
      /// </summary>
      private static EventModel GetEvent_12()
      {
        return new ThrowdownEventModel
        (
          arena: 6,
          index: 12,
          level: CareerLevel.National,
          prize: 8000,
          reward: 500,
          threshold: 66000,
          name: TempTranslationsProvider.Get("CareerEvent_12.Name"),
          challenge: TempTranslationsProvider.Get("CareerEvent_12.Challenge"),
          originalOpponent: 12,
          bestOf: 3,
          firstTo: 11
        );
      }

      private static EventModel GetEvent_13()
      {
        return new TrainingEventModel
        (
          arenaIndex: 0,
          index: 13,
          level: CareerLevel.National,
          prize: 8000,
          reward: 500,
          threshold: 74000,
          name: TempTranslationsProvider.Get("CareerEvent_13.Name"),
          opponent: "Wiff Waff",
          description: TempTranslationsProvider.Get("CareerEvent_13.Description"),
          textProvider: (ms) => GetArcadeTickerText(ms.LoadAscendingIntegerPersonalBest())
        );
      }

      private static EventModel GetEvent_14()
      {
        return new ThrowdownEventModel
        (
          arena: 3,
          index: 14,
          level: CareerLevel.National,
          prize: 11000,
          reward: 1000,
          threshold: 82000,
          name: TempTranslationsProvider.Get("CareerEvent_14.Name"),
          challenge: TempTranslationsProvider.Get("CareerEvent_14.Challenge"),
          originalOpponent: 17,
          bestOf: 3,
          firstTo: 11
        );
      }

      private static EventModel GetEvent_15()
      {
        return new TournamentEventModel
        (
          arenaIndex: 6,
          index: 15,
          level: CareerLevel.National,
          prize: 10500,
          reward: 750,
          threshold: 88500,
          name: TempTranslationsProvider.Get("CareerEvent_15.Name"),
          eventType: TempTranslationsProvider.Get("CareerEvent_15.EventType"),
          gameStyle: TempTranslationsProvider.Get("CareerEvent_15.GameStyle"),
          opponent: "Yegor Willems",
          numberOfSets: 3,
          firstTo: 5,
          opponentIds: new int[] { 14, 15, 16, 17, 18 },
          tournamentType: TournamentType.League
        );
      }

      private static EventModel GetEvent_16()
      {
        return new MiniGameEventModel
        (
          arenaIndex: 2,
          index: 16,
          level: CareerLevel.National,
          prize: 10000,
          reward: 750,
          threshold: 97000,
          name: TempTranslationsProvider.Get("CareerEvent_16.Name"),
          opponent: "Wiff Waff",
          description: TempTranslationsProvider.Get("CareerEvent_16.Description"),
          textProvider: (ms) => GetArcadeTickerText(ms.LoadAscendingIntegerPersonalBest())
        );
      }

      /// <summary>
      /// Last National slot, matching MaxNationalId. Its threshold of 115000 is the highest a
      /// reputation can reach while still inside the National block.
      /// </summary>
      private static EventModel GetEvent_17()
      {
        return new TournamentEventModel
        (
          arenaIndex: 5,
          index: 17,
          level: CareerLevel.National,
          prize: 25000,
          reward: 2000,
          threshold: 115000,
          name: TempTranslationsProvider.Get("CareerEvent_17.Name"),
          eventType: TempTranslationsProvider.Get("CareerEvent_17.EventType"),
          gameStyle: TempTranslationsProvider.Get("CareerEvent_17.GameStyle"),
          opponent: "Alessandro Ramos",
          numberOfSets: 3,
          firstTo: 5,
          opponentIds: new int[] { 17, 18, 19, 20, 21, 22 },
          tournamentType: TournamentType.GroupBasedKnockout
        );
      }

      /// <summary>
      /// Shares threshold 140000 with event 19, so the reputation lookup skips straight to 19 for
      /// any r from 140000 to 158999.
      /// </summary>
      private static EventModel GetEvent_18()
      {
        return new TrainingEventModel
        (
          arenaIndex: 6,
          index: 18,
          level: CareerLevel.International,
          prize: 16000,
          reward: 1000,
          threshold: 140000,
          name: TempTranslationsProvider.Get("CareerEvent_18.Name"),
          opponent: "Wiff Waff",
          description: TempTranslationsProvider.Get("CareerEvent_18.Description"),
          textProvider: (ms) => GetArcadeTickerText(ms.LoadAscendingIntegerPersonalBest())
        );
      }

      private static EventModel GetEvent_19()
      {
        return new TournamentEventModel
        (
          arenaIndex: 6,
          index: 19,
          level: CareerLevel.International,
          prize: 19000,
          reward: 1500,
          threshold: 140000,
          name: TempTranslationsProvider.Get("CareerEvent_19.Name"),
          eventType: TempTranslationsProvider.Get("CareerEvent_19.EventType"),
          gameStyle: TempTranslationsProvider.Get("CareerEvent_19.GameStyle"),
          opponent: "Lars Bengtsson",
          numberOfSets: 1,
          firstTo: 11,
          opponentIds: new int[] { 19, 20, 21, 22, 23 },
          tournamentType: TournamentType.Knockout
        );
      }

      /// <summary>
      /// The second descending-personal-best ticker, so a change to the descending load affects
      /// events 11 and 20 together.
      /// </summary>
      private static EventModel GetEvent_20()
      {
        return new MiniGameEventModel
        (
          arenaIndex: 3,
          index: 20,
          level: CareerLevel.International,
          prize: 20000,
          reward: 1500,
          threshold: 159000,
          name: TempTranslationsProvider.Get("CareerEvent_20.Name"),
          opponent: "Shibata Itsuki",
          description: TempTranslationsProvider.Get("CareerEvent_20.Description"),
          textProvider: (ms) => GetArcadeTickerText(ms.LoadDescendingIntegerPersonalBest())
        );
      }

      /// <summary>
      /// Throwdowns in the International block use bestOf 5 where the earlier ones use 3.
      /// </summary>
      private static EventModel GetEvent_21()
      {
        return new ThrowdownEventModel
        (
          arena: 2,
          index: 21,
          level: CareerLevel.International,
          prize: 17000,
          reward: 1000,
          threshold: 175000,
          name: TempTranslationsProvider.Get("CareerEvent_21.Name"),
          challenge: TempTranslationsProvider.Get("CareerEvent_21.Challenge"),
          originalOpponent: 21,
          bestOf: 5,
          firstTo: 11
        );
      }

      private static EventModel GetEvent_22()
      {
        return new TrainingEventModel
        (
          arenaIndex: 1,
          index: 22,
          level: CareerLevel.International,
          prize: 18000,
          reward: 1000,
          threshold: 192000,
          name: TempTranslationsProvider.Get("CareerEvent_22.Name"),
          opponent: "Wiff Waff",
          description: TempTranslationsProvider.Get("CareerEvent_22.Description"),
          textProvider: (ms) => GetArcadeTickerText(ms.LoadAscendingIntegerPersonalBest())
        );
      }

      private static EventModel GetEvent_23()
      {
        return new ThrowdownEventModel
        (
          arena: 4,
          index: 23,
          level: CareerLevel.International,
          prize: 22000,
          reward: 1500,
          threshold: 216000,
          name: TempTranslationsProvider.Get("CareerEvent_23.Name"),
          challenge: TempTranslationsProvider.Get("CareerEvent_23.Challenge"),
          originalOpponent: 27,
          bestOf: 5,
          firstTo: 11
        );
      }

      private static EventModel GetEvent_24()
      {
        return new TournamentEventModel
        (
          arenaIndex: 1,
          index: 24,
          level: CareerLevel.International,
          prize: 20000,
          reward: 1500,
          threshold: 240000,
          name: TempTranslationsProvider.Get("CareerEvent_24.Name"),
          eventType: TempTranslationsProvider.Get("CareerEvent_24.EventType"),
          gameStyle: TempTranslationsProvider.Get("CareerEvent_24.GameStyle"),
          opponent: "Mikkel Kristensen",
          numberOfSets: 1,
          firstTo: 11,
          opponentIds: new int[] { 23, 24, 25, 26, 27 },
          tournamentType: TournamentType.League
        );
      }

      /// <summary>
      /// Slot 25 matches MaxArcadeEventId, so unlocking it is enough to satisfy
      /// HaveAllArcadeEventsBeenUnlocked.
      /// </summary>
      private static EventModel GetEvent_25()
      {
        return new MiniGameEventModel
        (
          arenaIndex: 4,
          index: 25,
          level: CareerLevel.International,
          prize: 26000,
          reward: 1500,
          threshold: 260000,
          name: TempTranslationsProvider.Get("CareerEvent_25.Name"),
          opponent: "Wiff Waff",
          description: TempTranslationsProvider.Get("CareerEvent_25.Description"),
          textProvider: (ms) => GetArcadeTickerText(ms.LoadAscendingIntegerPersonalBest())
        );
      }

      /// <summary>
      /// The championship: its BestFinish drives both championship checks. Its threshold of 292000
      /// is the highest, so any reputation at or above it makes the reputation lookup return this
      /// event.
      /// </summary>
      private static EventModel GetEvent_26()
      {
        return new TournamentEventModel
        (
          arenaIndex: 5,
          index: 26,
          level: CareerLevel.International,
          prize: 50000,
          reward: 3000,
          threshold: 292000,
          name: TempTranslationsProvider.Get("CareerEvent_26.Name"),
          eventType: TempTranslationsProvider.Get("CareerEvent_26.EventType"),
          gameStyle: TempTranslationsProvider.Get("CareerEvent_26.GameStyle"),
          opponent: "Kao Jianjun",
          numberOfSets: 3,
          firstTo: 11,
          opponentIds: new int[] { 26, 27, 28, 29, 30, 31 },
          tournamentType: TournamentType.GroupBasedKnockout
        );
      }

      /// <summary>
      /// A null or zero personal best is shown as no personal best yet and prompts the player to
      /// set one; any other value is inserted into the message.
      /// </summary>
      private static string GetArcadeTickerText(int? pb)
      {
        // The null test comes first for clarity; a lifted comparison of null with 0 is false
        // anyway, so both null and 0 take this branch.
        if (pb == null || pb == 0)
        {
          return TempTranslationsProvider.Get("CareerEventInGame.HitSelectToSetAPersonalBest");
        }

        // Only non-null, nonzero values get here, so a negative personal best is also shown as a
        // value.
        return TempTranslationsProvider.Get("CareerEventInGame.YourPersonalBestIs").Fill(pb);
      }
    }
  }
