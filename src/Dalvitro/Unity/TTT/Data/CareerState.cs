/*
 * Holds a player's career progress: level, boost, last bat, and the ads, bats, events and trophies
 * sub-states, all backed by datums in the data store. ReputationManager derives reputation from
 * its own positive and negative totals plus the sub-states' reputation. Every change runs through
 * Update, which unlocks events, ad watches, levels and bats before notifying. That notification
 * makes LocalInterface publish a serialised snapshot of level, bats, events and trophies under a
 * cloud key, after first merging any saved snapshot once. Reputation events are suspended during
 * that merge, so subscribers hear at most one change from it.
 */
using System;
using Dalvitro.Unity.TTT.BroadcastEvents;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Notifications;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.Career;
using Dalvitro.Unity.TTT.Serializer;
using Dalvitro.Unity.TTT.Services.Adjust;
using static Dalvitro.Unity.TTT.Models.Trophies;
using Debug = UnityEngine.Debug;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Data.Datums;

namespace Dalvitro.Unity.TTT.Data
{
    public class CareerState : ICareerState, ILastBatProvider, IDisposable
    {
        private readonly Lazy<IntDatum> boostApplications;
        private readonly FloatDatum boostLevel;
        private readonly LocalInterface localInterface;
        private readonly EnumDatum currentLevel;
        private readonly IntDatum lastBat;
        private readonly ReputationManager reputationManager;
        private readonly AdsState ads;
        private readonly BatsState bats;
        private readonly EventsState events;
        private readonly TrophiesState trophies;
        private readonly  BoolDatum requiresBoostExplanation;

        public CareerState(IDataStore store, IDatumSaltProvider saltProvider, IRemoteConfigAdapter remoteConfigAdapter)
        {
            // The manager is built first because the ads, events and trophies states take its
            // Update as their change callback. localInterface comes before them because
            // OnReputationChanged calls Publish on it.
            reputationManager = new ReputationManager(this, store, OnReputationChanged);
            localInterface = new LocalInterface(store, saltProvider, this);
            ads = new AdsState(store, AddReputation, reputationManager.Update);
            bats = new BatsState(store);
            events = new EventsState(store, AddReputation, reputationManager.Update);
            trophies = new TrophiesState(store, reputationManager.Update);

            // The default comes from remote config key initial_boost, falling back to 3, and is
            // only read when the factory runs. Only increases raise BoostAwarded, with the
            // difference: going from 3 to 5 raises 2, while going from 5 to 4 raises nothing.
            boostApplications = new Lazy<IntDatum>(() => new IntDatum("Career.BoostApplications", remoteConfigAdapter.GetInt("initial_boost", 3)(), store, changed: (o, n) =>
            {
                if (n > o)
                    boostAwarded(n - o);
            }));

            boostLevel = new FloatDatum("Career.BoostLevel", 0f, store, changed: (o, n) =>
            {
                Context.Eventing.BroadcastEvent(new BoostLevelChangedEvent(n));
            });

            currentLevel = new EnumDatum("Career.CurrentLevel", 0, store);
            // The validator checks each new value with Between(0, BatData.Count - 1), tying
            // LastBat to the bat table's index range.
            lastBat = new IntDatum("Career.LastBat", 0, store, validate:(old, @new) => @new.Between(0, BatData.Count - 1));

            requiresBoostExplanation = new BoolDatum("Career.RequiresBoostExplanation", true, store);
        }

        /// <summary>
        /// Starting with an empty lambda lets OnReputationChanged invoke the delegate without a
        /// null check, even after every subscriber has been removed.
        /// </summary>
        private Action<int> reputationChanged = a => { };
        public event Action<int> ReputationChanged
        {
            add { reputationChanged += value; }
            remove { reputationChanged -= value; }
        }

        private Action<int> boostAwarded = a => { };
        public event Action<int> BoostAwarded
        {
            add { boostAwarded += value; }
            remove { boostAwarded -= value; }
        }

        public IAdsState Ads { get { return ads; } }
        
        public IBatsState Bats { get { return bats; } }

        public int BoostApplications
        {
            get { return boostApplications.Get.Value; }
            set { boostApplications.Get.Value  = value; }
        }

        public float BoostLevel
        {
            get { return boostLevel.Value; }
            set { boostLevel.Value = value; }
        }

        public CareerLevel CurrentLevel
        {
            get { return (CareerLevel)currentLevel.Value; }
            private set
            {
                currentLevel.Value = (int)value;
            }
        }

        public IEventsState Events
        {
            get { return events; }
        }

        public int LastBat
        {
            get { return lastBat.Value; }
            set { lastBat.Value = value; }
        }

        public PlayerCards PlayerCard
        {
            get
            {
                // Club and National levels map directly. Any other level picks the card from event
                // results, checking all-events-won before the world championship, so a player who
                // has won everything gets the gold card.
                switch (CurrentLevel)
                {
                    case CareerLevel.Club:
                        return PlayerCards.ClubCard;
                    case CareerLevel.National:
                        return PlayerCards.NationalCard;
                    default:
                        if (CareerEventProvider.HaveAllEventsBeenWon()) return PlayerCards.GoldCard;
                        if (CareerEventProvider.HasWorldChampionshipBeenWon()) return PlayerCards.WorldChampCard;
                        return PlayerCards.InternationalCard;
                }
            }
        }

        public int Reputation
        {
            get { return reputationManager.Value; }
        }

        public ITrophiesState Trophies { get { return trophies; } }

        public void AddReputation(int r)
        {
            reputationManager.AddReputation(r);
        }

        public void Dispose()
        {
            localInterface.DisposeIfNotNull();
        }

        public void SendStateOfTheWorld()
        {
            localInterface.Publish();
        }

        public void SubtractReputation(int r)
        {
            reputationManager.SubtractReputation(r);
        }

        public bool RequiresBoostExplanation
        {
            get { return requiresBoostExplanation.Value; }
            set { requiresBoostExplanation.Value = value; }
        }

        /// <summary>
        /// Publishing comes first, so the save is queued before subscribers receive the newly
        /// computed total.
        /// </summary>
        void OnReputationChanged()
        {
            localInterface.Publish();
            reputationChanged(Reputation);
        }

        /// <summary>
        /// Mirrors the career snapshot to a hashed store under CareerStatus, salted by the
        /// provider's cloud-key salt and reading and writing through the underlying data store. The
        /// constructor hands Deserialise to the timer, so the first merge runs from the timer
        /// rather than from the constructor.
        /// </summary>
        class LocalInterface : IDisposable
        {
            private const string CloudKey = "CareerStatus";

            private const string BatsKey = "b";
            private const string CurrentLevelKey = "cl";
            private const string EventsKey = "e";
            private const string TrophiesKey = "t";

            private readonly HashedStore store;
            private readonly CareerState state;
            private readonly ReusableTimer timer;
            private bool loaded;

            public LocalInterface(IDataStore store, IDatumSaltProvider saltProvider, CareerState state)
            {
                this.state = state;
                this.store = new HashedStore(saltProvider.GetForCloudKey,
                    key => true,
                    key => store.LoadString(key),
                    store.SaveString,
                    key => { },
                    null, null);

                this.timer = new ReusableTimer();
                this.timer.Start(1, Deserialise);
            }
            
            public void Publish()
            {
                // Until the saved snapshot has been merged, a save must merge first; otherwise it
                // would overwrite stored progress with the in-memory state alone.
                if (!loaded)
                {
                    timer.Start(1, () => { Deserialise(); SaveToDisk(); });
                    return;
                }
                timer.Start(1, SaveToDisk);
            }

            void Deserialise()
            {
                // Marking loaded before reading means an empty or missing snapshot still counts as
                // merged, so later publishes save directly.
                loaded = true;
                // Merging bats, events and trophies can change reputation several times.
                // Suspending collapses these into at most one notification on Resume, and the
                // finally block resumes even on an early return or an exception.
                state.reputationManager.SuspendEvents();

                try
                {
                    Deserialiser deserialiser;
                    if (!CreateDeserialiser(store, out deserialiser)) return;

                    var cl = deserialiser.GetIntValueOrDefault(CurrentLevelKey, (int)state.CurrentLevel);
                    // A merge only ever raises the level: a stored 2 over a current 1 applies,
                    // while a stored 0 is ignored. A missing key defaults to the current level.
                    if (cl > state.currentLevel.Value) state.currentLevel.Value = cl;

                    deserialiser.UpdateClass(BatsKey, state.bats);
                    deserialiser.UpdateClass(EventsKey, state.events);
                    deserialiser.UpdateClass(TrophiesKey, state.trophies);
                }
                finally
                {
                    state.reputationManager.ResumeEvents();
                }
            }

            private static bool CreateDeserialiser(IDataStore store, out Deserialiser deserialiser)
            {
                var data = store.LoadString(CloudKey);
                // No deserialiser is created for a null or empty string, and Deserialise treats
                // that as nothing to merge.
                if (data.IsNullOrEmpty())
                {
                    deserialiser = null;
                    return false;
                }

                deserialiser = new Deserialiser(data);
                return true;
            }

            void SaveToDisk()
            {
                var state = Serialise();
                store.SaveString(CloudKey, state);
            }

            string Serialise()
            {
                var serialiser = new Serialiser();

                // The snapshot records the config version under v alongside the level, bats,
                // events and trophies; Deserialise does not read v.
                serialiser.WriteString("v", Config.Version.ToString());
                serialiser.WriteInt(CurrentLevelKey, state.currentLevel.Value);
                serialiser.WriteClass(BatsKey, state.bats);
                serialiser.WriteClass(EventsKey, state.events);
                serialiser.WriteClass(TrophiesKey, state.trophies);

                return serialiser.ToString();
            }

            public void Dispose()
            {
                // Disposing saves immediately rather than through the timer, then disposes the
                // timer.
                SaveToDisk();
                timer.DisposeIfNotNull();
            }
        }

        class ReputationManager
        {
            private readonly IntDatum negativeReputation;
            private readonly IntDatum positiveReputation;
            private readonly Action reputationChanged;
            private readonly CareerState state;
            private readonly ReputationManager.Suspender suspender;
            private int updateEntryCount;

            public ReputationManager(CareerState state, IDataStore store, Action reputationChanged)
            {
                this.state = state;
                this.reputationChanged = reputationChanged;
                suspender = new Suspender(this, reputationChanged);

                negativeReputation = new IntDatum("Career.NegativeReputation", 0, store);
                positiveReputation = new IntDatum("Career.PositiveReputation", 0, store);

            }

            /// <summary>
            /// Reputation is a base of 1000 plus gains minus losses: positive 50, ads 20, events
            /// 100, trophies 30 and negative 10 give 1190. Losses can push the result below 1000.
            /// </summary>
            public int Value
            {
                get
                {
                    return 1000 + positiveReputation.Value + state.Ads.Reputation + state.Events.Reputation + state.Trophies.Reputation - negativeReputation.Value;
                }
            }

            public void AddReputation(int r)
            {
                // Negative amounts are logged and ignored; zero is accepted and still runs Update.
                if (r < 0)
                {
                    UnityEngine.Debug.LogError("You can only add positive R. Call SubtractReputation instead.");
                    return;
                }
                positiveReputation.Value += r;
                Update();
            }

            public void ResumeEvents()
            {
                suspender.Resume();
            }

            public void SubtractReputation(int r)
            {
                if (r < 0)
                {
                    UnityEngine.Debug.LogError("You can only subtract positive R. Passing negative R would be adding R. Call AddReputation instead.");
                    return;
                }

                // Losses accumulate in their own datum rather than reducing the positive total, so
                // through these methods both totals stay non-negative.
                negativeReputation.Value += r;
                Update();
            }

            public void SuspendEvents()
            {
                suspender.Suspend();
            }

            public void Update()
            {
                // The entry count makes Update re-entrant: if an unlocking step leads back into
                // Update, only the outermost call notifies, and only after all steps have run.
                // Events unlock before levels because TryUnlockingLevels reads the last unlocked
                // event's level.
                updateEntryCount++;
                TryUnlockingEvents();
                TryUnlockingAdWatches();
                TryUnlockingLevels();
                TryUnlockingBats();
                Record.ReputationIncreased();
                if (--updateEntryCount == 0)
                {
                    OnReputationChanged();
                }
            }

            private void OnReputationChanged()
            {
                // While events are suspended, the change is dropped here; Suspender.Resume
                // compares values and notifies once instead.
                if (suspender.IsSuspended) return;
                reputationChanged();
            }

            private void TryUnlockingBats()
            {
                var batIndex = BatUnlocker.UnlockIfRequired(Value);
                // A null index means the unlocker reported nothing to unlock, so no notification
                // is queued.
                if (batIndex == null) return;
                Settings.Notifications.Add(new BatUnlockedNotification(batIndex.Value));
            }

            private void TryUnlockingAdWatches()
            {
                var rep = Value;
                // Two checks skip the lookup unless reputation is above the last unlocked
                // threshold and has reached the provider's next threshold. Only then does the last
                // unlocked id move to the provider's result for this reputation.
                if (rep <= state.Ads.LastUnlocked.Threshold) return;
                if (rep < AdWatchProvider.NextAdThreshold) return;
                var maxEventId = AdWatchProvider.GetMaxIdWithThresholdBelowReputation(rep);
                state.Ads.LastUnlockedId = maxEventId;
            }

            private void TryUnlockingEvents()
            {
                var rep = Value;
                // The same gating as for ad watches, applied here to career events.
                if (rep <= state.Events.LastUnlocked.Threshold) return;
                if (rep < CareerEventProvider.NextEventThreshold) return;
                var maxEventId = CareerEventProvider.GetMaxEventIdWithThresholdBelowReputation(rep);
                state.Events.LastUnlockedId = maxEventId;
            }

            private void TryUnlockingLevels()
            {
                // The level only rises, to the last unlocked event's level, and each rise adds a
                // notification and a tracker call.
                if (state.Events.LastUnlocked.Level <= state.CurrentLevel) return;
                state.CurrentLevel = state.Events.LastUnlocked.Level;
                Settings.Notifications.Add(new LevelUnlockedNotification(state.CurrentLevel));   
                AdjustTracker.LevelUnlocked(state.CurrentLevel);
            }

            /// <summary>
            /// Suspend records the reputation. Resume clears the flag and notifies only if the
            /// value changed: 1200 before and 1250 after gives one notification, while 1200 after
            /// gives none. Calls do not nest: a second Suspend overwrites the recorded value, and
            /// one Resume ends the suspension.
            /// </summary>
            private class Suspender
            {
                private readonly ReputationManager reputation;
                private readonly Action reputationChanged;
                private int valueBefore;

                public Suspender(ReputationManager reputation, Action reputationChanged)
                {
                    this.reputation = reputation;
                    this.reputationChanged = reputationChanged;
                }

                public bool IsSuspended { get; private set; }

                public void Resume()
                {
                    IsSuspended = false;
                    if (valueBefore == reputation.Value) return;
                    reputationChanged();
                }

                public void Suspend()
                {
                    valueBefore = reputation.Value;
                    IsSuspended = true;
                }
            }
        }
    }
}
