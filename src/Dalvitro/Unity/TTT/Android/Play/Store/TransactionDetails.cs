/*
 * Reads purchase results by position: product id, transaction id, then purchase token. Any
 * position that is absent stays null, so two arguments leave PurchaseToken null.
 */
namespace Dalvitro.Unity.TTT.Android.Play.Store
{
	public class TransactionDetails
	{
		public TransactionDetails(string[] args)
		{
			if (args.Length >0)
			{
				ProductId = args[0];
			}

			if (args.Length > 1)
			{
				TransactionId = args[1];
			}
			
			if (args.Length > 2)
			{
				PurchaseToken = args[2];
			}
		}

		public string TransactionId { get; private set; }
		public string ProductId { get; private set; }
		public string PurchaseToken { get; private set; }
	}
}
