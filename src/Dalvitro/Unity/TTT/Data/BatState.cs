/*
 * Holds whether one bat is unlocked, persisting the flag through a BoolDatum under a store key the
 * caller supplies, and copies it in and out of save data through the ISerialisable methods.
 * Merging save data can unlock a bat but never lock it again.
 */
#region using

using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.BroadcastEvents;
using Dalvitro.Unity.TTT.Data.Datums;

#endregion

namespace Dalvitro.Unity.TTT.Data
{
	public class BatState : IBatState, ISerialisable
	{
		const string idKey = "i";
		const string unlockedKey = "u";

		readonly int id;
		readonly BoolDatum unlocked;

		public BatState(int id, IDataStore store, bool unlocked, string key)
		{
			this.id = id;
            this.unlocked = new BoolDatum(key, unlocked, store);
		}

		public bool IsLocked
		{
			get { return !unlocked.Value; }
		}

		public bool IsUnLocked
		{
			get { return unlocked.Value; }
		}

		public void Unlock()
		{
			if (!unlocked.Value) unlocked.Value = true;

            // The broadcast runs on every call, even when the bat was already unlocked, and any
            // exception it throws is logged and swallowed, so the stored unlock stands either way.
            try
            {
                Context.Eventing.BroadcastEvent<P1BatUnlockedEvent>(new P1BatUnlockedEvent((byte)id));
            }
            catch (Exception e)
            {
                M.Log("Error broadcasting P1BatUnlockedEvent: " + e);
            }      
		}

		#region Serialisation

		public void Serialise(ISerialiser serialiser)
		{
			serialiser.WriteInt(idKey, id);
			serialiser.WriteBool(unlockedKey, unlocked.Value);
		}

		public void Deserialise(IDeserialiser deserialiser)
		{
			// Only the unlocked flag is read back here; the id written under idKey is not
			// consulted.
			var wasUnlocked = deserialiser.GetBoolValueOrDefault(unlockedKey, null);
			unlocked.Value |= wasUnlocked;
		}

		#endregion
	}
}
