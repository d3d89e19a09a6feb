/*
 * Modal messaging. It shows pending and error messages, each with an overload that adds a detail
 * string, and dismisses them. It also covers session revalidation, where userId is an optional
 * nullable uint defaulting to null, and exception and server-unavailable messages. ShowAlert takes
 * a title, a message, a decimal amount, confirm and cancel labels and a link.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IModalMessageService
	{
		void ShowPending(PendingMessage message);
		void ShowError(ErrorMessage message);
		void Dismiss();
		void ShowPending(PendingMessage message, string detail);
		void ShowError(ErrorMessage message, string detail);
		void RevalidateSession(string userName, string token, string deviceId, uint? userId = null);
		void ShowTryAgainExceptionMessage(Exception exception);
		void ShowNetworkException(Exception exception);
		void ShowServerNotAvailableMessage(string message);
		void ShowAlert(string title, string message, decimal amount, string confirmText, string cancelText, string link);
	}
}
