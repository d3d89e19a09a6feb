/*
 * Owns one TrophyState for each of the Trophies.Total trophies, keeps their summed reputation, and
 * serialises them as one array. A reputation change in any trophy recomputes the sum and forwards
 * reputationUpdated.
 */
#region using

using System;
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Models;

#endregion

namespace Dalvitro.Unity.TTT.Data
{
	public class TrophiesState : ITrophiesState, ISerialisable
	{
		const string trophiesKey = "t";

		readonly Action reputationUpdated;
		readonly TrophyState[] trophies;

		public TrophiesState(IDataStore store, Action reputationUpdated)
		{
			this.reputationUpdated = reputationUpdated;
			trophies = new TrophyState[Trophies.Total];

			for (var i = 0; i < trophies.Length; i++)
			{
				trophies[i] = new TrophyState(i, store, OnReputationUpdated);
				Reputation += trophies[i].Reputation;
			}
		}

		public TrophyState this[int id]
		{
			// The id is used as given, so any id outside the array throws
			// IndexOutOfRangeException.
			get { return trophies[id]; }
		}

		public int Reputation { get; private set; }

		#region Serialisation

		public void Deserialise(IDeserialiser deserialiser)
		{
			deserialiser.UpdateArray(trophiesKey, trophies);
		}

		public IEnumerable<TrophyState> GetAll()
		{
			// Yields each trophy lazily in id order through the indexer.
			for (var i = 0; i < trophies.Length; i++)
			{
				yield return this[i];
			}
		}

		public void Serialise(ISerialiser serialiser)
		{
			serialiser.WriteArray(trophiesKey, trophies);
		}

		#endregion

		void OnReputationUpdated()
		{
			// The sum is rebuilt from every trophy on each change rather than adjusted by the
			// difference.
			var reputation = 0;

			foreach (var trophyState in trophies)
			{
				reputation += trophyState.Reputation;
			}

			Reputation = reputation;
			reputationUpdated();
		}
	}
}
