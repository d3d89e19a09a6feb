/*
 * A plain holder for a store id, price and currency code, set once in the constructor.
 */
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.RemoteConfig;

namespace Dalvitro.Unity.TTT.Models
{
	public class InAppPurchase
	{
        public InAppPurchase(string storedId, uint price, string ccyCode)
        {
            CcyCode = ccyCode;
            StoredId = storedId;
            Price = price;
        }
		
		public string CcyCode { get; private set; }
		public string StoredId { get; private set; }
		public uint Price { get; private set; }
	}
}
