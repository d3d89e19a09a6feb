/*
 * Keeps persistent state for six ad entries: their combined reputation and the ids of the last
 * unlocked and last displayed entries, held in IntDatum values backed by the given store. Each
 * AdState reports changes through OnReputationUpdated, which re-sums every entry's reputation
 * before calling the outer callback. Serialise writes only the unlocked id and the ad array, and
 * Deserialise can only raise the unlocked id, never lower it.
 */
using System;
using System.Linq;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Data.Datums;
using Dalvitro.Unity.TTT.Models;

namespace Dalvitro.Unity.TTT.Data
{
    public class AdsState : IAdsState, ISerialisable
    {
        const string adsKey = "a";
        const string lastUnlockedIdKey = "lu";

        readonly AdState[] ads;

        readonly IntDatum lastDisplayedId;
        readonly IntDatum lastUnlockedId;
        readonly Action reputationUpdated;

        public AdsState(IDataStore store, Action<int> addReputation, Action reputationUpdated)
        {
            this.reputationUpdated = reputationUpdated;

            ads = new AdState[6];

            lastDisplayedId = new IntDatum("Career.Events.LastDisplayedAdWatchStickerId", 0, store);
            lastUnlockedId = new IntDatum("Career.Events.LastUnlockedAdWatchStickerId", 0, store);

            for (var a = 0; a < ads.Length; a++)
            {
                // Each entry gets its zero-based index and OnReputationUpdated, so a change in any
                // entry re-sums the total; the loop also seeds Reputation with the starting sum.
                ads[a] = new AdState(store, a, addReputation, OnReputationUpdated);

                Reputation += ads[a].Reputation;
            }
        }

        /// <inheritdoc />
        public IAdState this[int id]
        {
            get
            {
                // Ids are one-based: id 1 maps to index 0, and the result goes through Collar with
                // bounds 0 and 5 before indexing.
                id = (id - 1).Collar(0, ads.Length - 1);

                return ads[id];
            }
        }

        /// <inheritdoc />
        public IAdState Configure(int id, int initialReputation)
        {
            // Unlike the indexer, no adjustment happens here: id must lie in 1 to 6, or the array
            // access throws IndexOutOfRangeException.
            ads[id - 1].Configure(initialReputation);

            return ads[id - 1];
        }

        /// <inheritdoc />
        public void Deserialise(IDeserialiser deserialiser)
        {
            var deserialisedLastUnlockedId = deserialiser.GetIntValueOrDefault(lastUnlockedIdKey, LastUnlockedId);
            // A saved id only raises progress: with 3 stored, a saved 5 sets both the unlocked and
            // displayed ids to 5, while a saved 2 leaves both unchanged.
            if (deserialisedLastUnlockedId > lastUnlockedId.Value)
            {
                lastDisplayedId.Value = lastUnlockedId.Value = deserialisedLastUnlockedId;
            }

            deserialiser.UpdateArray(adsKey, ads);
        }

        /// <inheritdoc />
        public void Serialise(ISerialiser serialiser)
        {
            serialiser.WriteInt(lastUnlockedIdKey, LastUnlockedId);
            serialiser.WriteArray(adsKey, ads);
        }

        /// <inheritdoc />
        public int LastDisplayedId
        {
            get
            {
                return lastDisplayedId.Value;
            }
        }

        /// <inheritdoc />
        public int LastUnlockedId
        {
            get
            {
                return lastUnlockedId.Value;
            }

            set
            {
                lastUnlockedId.Value = value;
            }
        }

        /// <inheritdoc />
        public AdWatchModel LastUnlocked
        {
            get
            {
                return AdWatchProvider.GetById(LastUnlockedId);
            }
        }

        /// <inheritdoc />
        public int Reputation { get; private set; }

        /// <inheritdoc />
        public void SetLastDisplayedId(int id, CareerLevel forLevel)
        {
            // The limit is 6 for International, 4 for National, 2 for Club, and id itself for any
            // other level; for example id 5 at National passes 4 to Cap.
            var maxId = forLevel == CareerLevel.International ? 6 : (forLevel == CareerLevel.National ? 4 : (forLevel == CareerLevel.Club ? 2 : id));

            lastDisplayedId.Value = id.Cap(maxId);
        }

        void OnReputationUpdated()
        {
            Reputation = ads.Select(e => e.Reputation).Sum();

            reputationUpdated();
        }
    }
}
