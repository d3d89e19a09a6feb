/*
 * Pairs a store product id, chosen by platform, with a number of boosts. Purchase adds that number
 * to the career's boost count each time it is called, with no guard against repeat calls.
 */
using UnityEngine;

using Dalvitro.Unity.TTT.Data;

namespace Dalvitro.Unity.TTT.Models
{
    public class BoostPurchasable
    {
        public BoostPurchasable(string iTunesId, string playId, int boostsAwarded)
		{
            StoreId = Application.platform == RuntimePlatform.Android ? playId : iTunesId;
			BoostsAwarded = boostsAwarded;
		}

		public string StoreId { get; }
		public int BoostsAwarded { get; }

		public string CcyCode { get; private set; }
		public uint? Price { get; private set; }
		public void SetPrice(uint price, string ccyCode) { Price = price; CcyCode = ccyCode; }
		public void Purchase() { Settings.Career.BoostApplications += BoostsAwarded; }
	}
}
