/*
 * Persists whether one trophy is won and the reputation it gave, under per-trophy store keys, and
 * hands the reputation datum a lambda that calls reputationUpdated.
 */
#region using

using System;
using Dalvitro.Unity.TTT.Data.Datums;

#endregion

namespace Dalvitro.Unity.TTT.Data
{
	public class TrophyState : ISerialisable
	{
		const string IdKey = "i";
		const string IsWonKey = "iw";
		const string ReputationKey = "r";

		readonly BoolDatum isWon;
		readonly IntDatum reputation;

		public TrophyState(int id, IDataStore store, Action reputationUpdated)
		{
			Id = id;
			isWon = new BoolDatum(
				StoreKeys.Career.Trophies.GetIsWon(id), false, store);

			reputation = new IntDatum(
				StoreKeys.Career.Trophies.GetReputation(id), 0, store,
				null, (o, n) => reputationUpdated());
		}

		public int Id { get; private set; }

		public bool IsWon
		{
			get { return isWon.Value; }
		}

		public int Reputation
		{
			get { return reputation.Value; }
		}

		#region Serialisation

		public void Deserialise(IDeserialiser deserialiser)
		{
			var isWon = deserialiser.GetBoolValueOrDefault(IsWonKey, null);
			var reputation = deserialiser.GetIntValueOrDefault(ReputationKey, null);

			// Merging keeps a win once it is set and keeps the larger reputation (stored 30 and
			// incoming 50 give 50), so loading save data never undoes progress.
			this.isWon.Value |= isWon;
			this.reputation.Value = Math.Max(this.reputation.Value, reputation);
		}

		public void Reset()
		{
			isWon.Value = false;
			reputation.Value = 0;
		}

		public void Serialise(ISerialiser serialiser)
		{
			// The id is written here but is not read back in Deserialise.
			serialiser.WriteInt(IdKey, Id);
			serialiser.WriteBool(IsWonKey, isWon.Value);
			serialiser.WriteInt(ReputationKey, reputation.Value);
		}

		#endregion

		public void Win(int reputation)
		{
			isWon.Value = true;
			// Win overwrites reputation even with a smaller value, unlike Deserialise.
			this.reputation.Value = reputation;
		}
	}
}
