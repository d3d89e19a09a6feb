/*
 * Declares store feedback dialogs; each outcome method takes a callback, which is optional only
 * when blocking while connecting.
 */
using System;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
	public interface IPointOfSaleView : IDisposable
	{
		void BlockWhilstConnectingToStore(Action oc = null);

		void HideContactingStoreDialog();

		void IapsAreDisabled(Action oc);

		void NoTransactionsToRestore(Action oc);

		void StoreUnavailable(Action oc);

		void TransactionFailed(Action oc);

		void TransactionsRestored(Action oc);
	}
}
