/*
 * Owns thirty EventState instances, keeps a running total of their earned reputation, and persists
 * the ids of the events last unlocked and last displayed. A reputation change in any event calls
 * OnReputationUpdated, which recomputes the total and then forwards the outer reputationUpdated
 * callback. Deserialise moves the last-unlocked id forward only, then merges the event array.
 */
using System.Linq;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Data.Datums;
using Dalvitro.Unity.TTT.Models;
using System;

namespace Dalvitro.Unity.TTT.Data
{
	public class EventsState : IEventsState, ISerialisable
	{
		const string eventsKey = "e";
		const string lastUnlockedEventIdKey = "lu";

		readonly EventState[] events;
		readonly Action reputationUpdated;
		readonly IntDatum lastDisplayedId;
        readonly IntDatum lastUnlockedId;

		public EventsState(IDataStore store,
			Action<int> addReputation,
			Action reputationUpdated)
		{
			this.reputationUpdated = reputationUpdated;
			events = new EventState[30];
            lastDisplayedId = new IntDatum("Career.Events.LastDisplayedId", 0, store, null, null);
            lastUnlockedId = new IntDatum("Career.Events.LastUnlockedId", 0, store, null, null);

			for (var i = 0; i < events.Length; i++)
			{
				events[i] = new EventState(store, i, addReputation, OnReputationUpdated);
				// The total is seeded here from the stored values; after construction, only
				// OnReputationUpdated changes it.
				Reputation += events[i].Reputation;
			}
		}

		public IEventState this[int id]
		{
			get
			{
				id = id.Collar(0, events.Length - 1);
				return events[id];
			}
		}

		public int LastDisplayedId
		{
			get { return lastDisplayedId.Value; }
		}

		public EventModel LastUnlocked
		{
			get { return CareerEventProvider.GetById(LastUnlockedId); }
		}

		public int LastUnlockedId
		{
			get { return lastUnlockedId.Value; }
			set { lastUnlockedId.Value = value; }
		}

		public int Reputation { get; private set; }

		public IEventState Configure(int id, int initialReputation, int residual)
		{
			// Unlike the indexer, this does not adjust id, so values outside 0 to 29 throw
			// IndexOutOfRangeException.
			events[id].Configure(initialReputation, residual);
			return events[id];
		}

		#region Serialisation

		public void Deserialise(IDeserialiser deserialiser)
		{
			var lastUnlocked =
				deserialiser.GetIntValueOrDefault(lastUnlockedEventIdKey, LastUnlockedId);


            // An incoming id that is smaller or equal is ignored; a larger one also moves the
            // displayed id, which is not itself serialised.
            if (lastUnlocked > lastUnlockedId.Value)
            {
                lastDisplayedId.Value = lastUnlockedId.Value = lastUnlocked;
            }

			deserialiser.UpdateArray(eventsKey, events);
		}

		public void Serialise(ISerialiser serialiser)
		{
			serialiser.WriteInt(lastUnlockedEventIdKey, LastUnlockedId);
			serialiser.WriteArray(eventsKey, events);
		}

		#endregion

		public void SetLastDisplayedId(int id, CareerLevel forLevel)
		{
			// Club limits the id to 8, National to 17 and International to 26; any other level
			// uses id itself as the limit, so the level adds no bound.
			var maxId = forLevel == CareerLevel.International
				? 26
				: forLevel == CareerLevel.National
					? 17
					: forLevel == CareerLevel.Club
						? 8
						: id;

            lastDisplayedId.Value = id.Cap(maxId);
		}

		void OnReputationUpdated()
		{
			Reputation = events.Select(e => e.Reputation).Sum();
			reputationUpdated();
		}
	}
}
