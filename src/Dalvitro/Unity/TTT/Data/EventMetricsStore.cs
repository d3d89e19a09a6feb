/*
 * Keeps two personal-best integers per event id directly in the data store, with no in-memory
 * copy: one where higher is better and one where lower is better. An absent value is held in the
 * store as int.MaxValue and surfaced as null. Deserialise merges incoming values with the stored
 * ones and keeps the better of each. Serialise writes only the values that exist.
 */
#region using

using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models;

#endregion

namespace Dalvitro.Unity.TTT.Data
{
	public class EventMetricsStore : ISerialisable
	{
		const string personalBestAscendingKey = "pba";
		const string personalBestDescendingKey = "pbd";

		readonly IDataStore dataStore;
		readonly int id;

		public EventMetricsStore(IDataStore dataStore, int id)
		{
			this.dataStore = dataStore;
			this.id = id;
		}

		#region Serialisation

		public void Deserialise(IDeserialiser deserialiser)
		{
			if (deserialiser.ContainsKeyAsInt(personalBestAscendingKey))
			{
				var value = deserialiser.GetIntValue(personalBestAscendingKey);
				var stored = LoadAscendingIntegerPersonalBest();
				// Higher is better: with 12 stored and 15 incoming, 15 is saved; with nothing
				// stored, the incoming value is compared against 0.
				var merged = Math.Max(stored ?? 0, value);
				SaveAscendingIntegerPersonalBest(merged);
			}

			if (deserialiser.ContainsKeyAsInt(personalBestDescendingKey))
			{
				var value = deserialiser.GetIntValue(personalBestDescendingKey);
				var stored = LoadDescendingIntegerPersonalBest();
				// Lower is better: with 40 stored and 35 incoming, 35 is saved; an absent best
				// compares as int.MaxValue, so any incoming value wins.
				var merged = Math.Min(stored ?? int.MaxValue, value);
				SaveDescendingIntegerPersonalBest(merged);
			}
		}

		public int? LoadAscendingIntegerPersonalBest()
		{
			var key = StoreKeys.Career.Events.EventsMetricStore.GetPersonalBestAscendingKey(id);
			return LoadIntegerPersonalBest(key);
		}

		public int? LoadDescendingIntegerPersonalBest()
		{
			var key = StoreKeys.Career.Events.EventsMetricStore.GetPersonalBestDescendingKey(id);
			return LoadIntegerPersonalBest(key);
		}

		public void SaveAscendingIntegerPersonalBest(int value)
		{
			var key = StoreKeys.Career.Events.EventsMetricStore.GetPersonalBestAscendingKey(id);
			dataStore.SaveInt(key, value);
		}

		public void SaveDescendingIntegerPersonalBest(int value)
		{
			var key = StoreKeys.Career.Events.EventsMetricStore.GetPersonalBestDescendingKey(id);
			dataStore.SaveInt(key, value);
		}

		public void Serialise(ISerialiser serialiser)
		{
			var personalBestAscending = LoadAscendingIntegerPersonalBest();
			var personalBestDescending = LoadDescendingIntegerPersonalBest();

			if (personalBestAscending.HasValue)
				serialiser.WriteInt(personalBestAscendingKey, personalBestAscending.Value);

			if (personalBestDescending.HasValue)
				serialiser.WriteInt(personalBestDescendingKey, personalBestDescending.Value);
		}

		#endregion

		#region Helpers

		int? LoadIntegerPersonalBest(string key)
		{
			// int.MaxValue is the absent marker, so a best that was actually saved as int.MaxValue
			// also loads as null.
			var value = dataStore.LoadInt(key, int.MaxValue);

			if (value == int.MaxValue)
			{
				return null;
			}

			return value;
		}

		#endregion
	}
}
