/*
 * Tracks one career event's reputation: the pool still available to win, the reputation earned so
 * far, the best finish and custom metrics, each persisted under per-event store keys. Configure
 * must run before awarding or deserialising, because both rely on the initialReputation and
 * residual it sets. Awards take from the available pool and add to earned reputation. Once the
 * pool equals residual, awards go only to the shared addReputation callback.
 */
#region using

using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Data.Datums;
using Dalvitro.Unity.TTT.Models;

#endregion

namespace Dalvitro.Unity.TTT.Data
{
	public class EventState : IEventState, ISerialisable
	{
		const string availableReputationKey = "ar";
		const string bestFinishKey = "bf";
		const string customMetricsKey = "cm";
		const string idKey = "i";
		const string reputationKey = "r";

		readonly Action<int> addReputation;
		readonly IntDatum availableR;
		readonly IntDatum bestFinish;
		readonly EventMetricsStore customMetrics;
		readonly int id;
		readonly IntDatum reputation;
		int initialReputation;
		int residual;

		public EventState(IDataStore store, int id,
			Action<int> addReputation, Action reputationUpdated)
		{
			this.id = id;
			this.addReputation = addReputation;

			availableR = new IntDatum(
				StoreKeys.Career.Events.GetAvailableReputation(id), 0, store, null, null);

			// The lambda holds only when the new finish is lower than the old one, and
			// int.MaxValue stands for no finish yet.
			bestFinish = new IntDatum(
				StoreKeys.Career.Events.GetBestFinish(id), int.MaxValue, store,
				(old, @new) => @new < old, null);

			customMetrics = new EventMetricsStore(store, id);

			reputation = new IntDatum(
				StoreKeys.Career.Events.GetReputation(id), 0, store,
				null, (o, n) => reputationUpdated());
		}

		public int AvailableReputation
		{
			get { return availableR.Value; }
			private set { availableR.Value = value; }
		}

		public int BestFinish
		{
			get { return bestFinish.Value; }
			set { bestFinish.Value = value; }
		}

		public EventMetricsStore CustomMetrics
		{
			get { return customMetrics; }
		}

		public int Reputation
		{
			get { return reputation.Value; }
		}

		public void Configure(int initialReputation, int residual)
		{
			this.initialReputation = initialReputation;
			this.residual = residual;

			// A zero pool is treated as never set, so a fresh event starts with its whole
			// initialReputation pool.
			if (availableR.Value == 0) availableR.Value = initialReputation;
		}

		#region Serialisation

		public void Deserialise(IDeserialiser deserialiser)
		{
			var ar = deserialiser.GetIntValueOrDefault(availableReputationKey,
				AvailableReputation);

			var bf = deserialiser.GetIntValueOrDefault(bestFinishKey, BestFinish);

			var r = deserialiser.GetIntValueOrDefault(reputationKey, Reputation);

			// Each field keeps the more progressed value. Min keeps the smaller available pool and
			// the lower best finish, and Max keeps the larger earned reputation. Collar then
			// bounds that reputation with 0 and initialReputation, which is still 0 if Configure
			// has not run.
			availableR.Value = Math.Min(ar, AvailableReputation);
			bestFinish.Value = Math.Min(bf, BestFinish);
			reputation.Value = Math.Max(r, Reputation).Collar(0, initialReputation);

			deserialiser.UpdateClass(customMetricsKey, customMetrics);
		}

		public void Serialise(ISerialiser serialiser)
		{
			serialiser.WriteInt(idKey, id);
			serialiser.WriteInt(availableReputationKey, AvailableReputation);
			serialiser.WriteInt(bestFinishKey, BestFinish);
			serialiser.WriteInt(reputationKey, Reputation);
			serialiser.WriteClass(customMetricsKey, customMetrics);
		}

		#endregion

		public int AwardReputationForFinish(float normalisedFinish)
		{
			return AwardReputationForFinishAndBonus(normalisedFinish, 0);
		}

		public int AwardReputationForFinishAndBonus(float normalisedFinish, int bonus)
		{
			var r = 0;

			if (AvailableReputation == residual)
			{
				// If at residual, just award the reputation and the bonus.
				r = (int)(residual * normalisedFinish);
				addReputation(r + bonus);
			}
			else
			{
				// Get the reputation to award and set available reputation.
				r = (int)(AvailableReputation * normalisedFinish).Cap(initialReputation);

				AvailableReputation = (AvailableReputation - r).Floor(residual);

				// Update reputation with new record.
				reputation.Value += r;

				if (bonus > 0)
				{
					addReputation(bonus);
				}
			}
			// The returned amount never includes the bonus.
			return r;
		}
	}
}
