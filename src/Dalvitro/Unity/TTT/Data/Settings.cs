/*
 * Static registry of the game's settings objects. The static constructor fetches remote config,
 * the salt provider and the local store from the service locator the first time the class is
 * touched, so those services must already be registered. Initialise builds the objects once; until
 * then the properties are null and MaxBoostLevel cannot be read. Destroy disposes some of them
 * without clearing the properties or the guard.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Notifications;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Data
{
    public static class Settings
    {
        public static ICareerState Career { get; private set; }
        public static History History { get; private set; }
        public static Notifications.Notifications Notifications { get; private set; }
        public static Multiplayer Multiplayer { get; private set; }
        public static Preferences Preferences { get; private set; }
        public static Profile Profile { get; private set; }
        public static QuickGameState QuickGame { get; private set; }
        public static Tutorial Tutorial { get; private set; }
        public static float MaxBoostLevel => maxBoostLevel.Get;

        private static readonly IRemoteConfigAdapter remoteConfig;
        private static readonly IDataStore store;
        private static readonly IDatumSaltProvider saltProvider;

        private static bool initialised;
        private static Lazy<float> maxBoostLevel;

        static Settings()
        {
            remoteConfig = SL.Get<IRemoteConfigAdapter>();
            saltProvider = SL.Get<IDatumSaltProvider>();
            store = SL.Get<ILocalStore>();
        }

        public static void Destroy()
        {
            // Disposes five of the eight objects; Multiplayer, Notifications and QuickGame are
            // left alone, and every property keeps its reference.
            Career.DisposeIfNotNull();
            History.DisposeIfNotNull();
            Profile.DisposeIfNotNull();
            Preferences.DisposeIfNotNull();
            Tutorial.DisposeIfNotNull();
        }

        public static void Initialise()
        {
            if (initialised)
                return;

            // Set before construction, so if a constructor below throws, later calls return early
            // and leave the remaining properties null; calling Initialise after Destroy also
            // returns early.
            initialised = true;

            History = new History(store);
            Multiplayer = new Multiplayer(store);
            Notifications = new Notifications.Notifications(store);
            Preferences = new Preferences(store);
            QuickGame = new QuickGameState(store);
            Tutorial = new Tutorial(store);

            // MaxBoostLevel reads this; the remote key "boost_shot_count" falls back to 12.
            maxBoostLevel = new Lazy<float>(remoteConfig.GetFloat("boost_shot_count", 12f));

            Career = new CareerState(store, saltProvider, remoteConfig);
            // Must follow History, because the ProfileForProd constructor reads
            // History.OldInitialRun.
            Profile = new ProfileForProd(store, History);
        }
    }
}
