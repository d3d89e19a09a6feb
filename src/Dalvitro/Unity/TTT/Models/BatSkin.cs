/*
 * Models a bat skin whose unlock state is saved in a data store under a per-id key, while its
 * price and currency are filled in later from store data. Each of the three unlock methods moves
 * the skin out of Locked only. The first unlock route therefore wins, and later unlock calls are
 * ignored.
 */
using UnityEngine;

using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Data.Datums;
using Dalvitro.Unity.TTT.Interfaces;

namespace Dalvitro.Unity.TTT.Models
{
    public class BatSkin
	{
		public enum States { Locked = 0, Gifted = 1, Won = 2, Purchased = 3 }

		private readonly IntDatum state;
		private readonly string name;

		public BatSkin(ushort id, string name, string iTunesId, string playId, IDataStore store, int weight, States state = States.Locked)
		{
			Id = id;
			this.name = name;
			Weight = weight;
			// Android takes the Play id; every other platform, the editor included, takes the
			// iTunes id.
			StoreId = Application.platform == RuntimePlatform.Android ? playId : iTunesId;
			// state only applies when the store holds no saved value for this key.
			this.state = new IntDatum(StoreKeys.BatSkins(id), (int)state, store);
		}

		public string CcyCode { get; private set; }
		public ushort Id { get; private set; }
		public string StoreId { get; private set; }
		public int Weight { get; private set; }
		public string Name => TempTranslationsProvider.Get(name);
		/// <summary>
		/// Null until SetPrice is called.
		/// </summary>
		public uint? Price { get; private set; }
		public States State { get => (States)state.Value; private set => state.Value = (int)value; }

		public void Gift() { if (State == States.Locked) State = States.Gifted; }
		public void Purchase() { if (State == States.Locked) State = States.Purchased; }
		public void SetPrice(uint price, string ccyCode) { Price = price; CcyCode = ccyCode; }
		public void Win() { if (State == States.Locked) State = States.Won; }
	}
}
