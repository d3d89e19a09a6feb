/*
 * Tracks one ad's reputation reward, stored in datums keyed by id: the amount still on offer and
 * the amount credited. AwardReputation pays the offer through the addReputation callback and then
 * shrinks it. Deserialise merges saved values so the offer only falls and the credit only rises.
 */
using System;
using Dalvitro.Unity.TTT.Data.Datums;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Serializer;

namespace Dalvitro.Unity.TTT.Data
{
    public class AdState : IAdState, ISerialisable
    {
        private const string availableReputationKey = "ar";
        private const string idKey = "i";
        private const string reputationKey = "r";
        private readonly Action<int> addReputation;
        private readonly IntDatum availableR;
        private readonly int id;
        private readonly IntDatum reputationAwarded;

        public AdState(IDataStore store, int id, Action<int> addReputation, Action reputationUpdated)
        {
            this.addReputation = addReputation;
            this.id = id;

            availableR = new IntDatum(StoreKeys.Career.Ads.GetAvailableReputation(id), 0, store);
            // Only changes to the credited amount notify the owner through reputationUpdated.
            reputationAwarded = new IntDatum(StoreKeys.Career.Ads.GetReputation(id), 0, store, changed:(o,n) => reputationUpdated());
        }

        public int AvailableReputation
        {
            get { return availableR.Value; }
            private set { availableR.Value = value; }
        }

        public int Reputation
        {
            get { return reputationAwarded.Value; }
        }

        public void Deserialise(IDeserialiser deserialiser)
        {
            var ar = deserialiser.GetIntValueOrDefault(availableReputationKey, AvailableReputation);
            var r = deserialiser.GetIntValueOrDefault(reputationKey, Reputation);

            // Min and max make the merge one-directional, and a missing key defaults to the
            // current value, which leaves it unchanged.
            availableR.Value = Math.Min(ar, AvailableReputation);
            reputationAwarded.Value = Math.Max(r, Reputation);
        }

        public void Serialise(ISerialiser serialiser)
        {
            serialiser.WriteInt(idKey, id);
            serialiser.WriteInt(availableReputationKey, AvailableReputation);
            serialiser.WriteInt(reputationKey, Reputation);
        }

        public int AwardReputation()
        {
            // An offer of exactly 10 is the floor: it is paid again on each call without decaying.
            if (AvailableReputation == 10)
            {
                var rep = 10;
                addReputation(rep);
                return rep;
            }

            int r = AvailableReputation;
            // Halves the offer and rounds up to a multiple of ten: 50 gives ceil(2.5) = 3, so 30,
            // then 20, then 10, where the floor case takes over. An offer of 0 stays 0.
            var newAR = Math.Ceiling(AvailableReputation * 0.5f / 10f);
            AvailableReputation = (int)(newAR * 10);
            addReputation(r);

            return r;
        }

        public void Configure(int initialReputation)
        {
            // A positive offer never decays below 10, so this seeds only a zero offer, such as the
            // datum's default in a fresh store.
            if (availableR.Value == 0)
            {
                availableR.Value = initialReputation;
            }
        }
    }
}
