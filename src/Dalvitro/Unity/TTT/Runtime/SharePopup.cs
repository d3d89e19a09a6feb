/*
 * Shows the share flow's dialogs: a progress dialog, then one of the confirm, error, success, sent
 * or failed messages, each built from the share texts. The subject is formatted into the progress,
 * success and sent titles and into the sent message. Progress and message dialogs are held in
 * separate fields. Every result dialog except confirm hides the progress one, and each message
 * dialog's action routes through CloseDialog with the caller's callback. Dispose releases both
 * fields.
 */
using System;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed partial class SharePopup : ISharePopup, IDisposable
	{
		private readonly string _subject;

		private readonly ShareTexts _texts;

		private DialogWindow _progressDialog;

		private DialogWindow _dialog;

		public SharePopup(string i, ShareTexts n)
		{
			this._subject = i;
			this._texts = n;
		}

		public void ShowProgress(Action i)
		{
			string text = Format.Apply(this._texts.ProgressTitle.Text, new object[]
			{
				this._subject
			});
			this._progressDialog = DialogWindow.Create(15, 11, new ProgressContent(text, this._texts.ProgressMessage.Text, null, false, null), ScreenCoord.ToCoord(new ScreenCoord(214f, 132f)), null, null, 31f, "Dialogue");
			// The callback is handed to Show here, while the message dialogs pass null and reach
			// the caller's callback only through CloseDialog.
			this._progressDialog.Show(i);
		}

		public void Dispose()
		{
			Utility.Dispose((IDisposable)this._dialog);
			Utility.Dispose((IDisposable)this._progressDialog);
		}

		public void ShowConfirm(Action i)
		{
			this._dialog = DialogWindow.Create(15, 11, new MessageContent(this._texts.ConfirmTitle.Text, this._texts.ConfirmMessage.Text, new Action(() => this.CloseDialog(i)), null, true, null, null), ScreenCoord.ToCoord(new ScreenCoord(214f, 132f)), null, null, 31f, "Dialogue");
			this._dialog.Show(null);
			SoundBank.Shared.Popup().Play(0f);
		}

		public void ShowError(Action i)
		{
			// Progress is hidden before the error dialog is built, whereas success, sent and
			// failed build their dialogs first and hide progress just before showing them.
			this.HideProgress();
			string title = this._texts.ErrorTitle.Text;
			string message = this._texts.ErrorMessage.Text;
			// Alert dialogs pass 15 and 10 with a null position, while message dialogs pass 11 and
			// an explicit screen position.
			this._dialog = DialogWindow.Create(15, 10, new AlertContent(title, message, new Action(() => this.CloseDialog(i)), ScaleX.Value(ScaleX.Of(450f)), true, null, null), null, null, null, 31f, "Dialogue");
			this._dialog.Show(null);
			SoundBank.Shared.Popup().Play(0f);
		}

		public void ShowSuccess(Action i)
		{
			string title = Format.Apply(this._texts.SuccessTitle.Text, new object[]
			{
				this._subject
			});
			string message = this._texts.SuccessMessage.Text;
			// Success alone passes 16 and a position of 195 where the other message dialogs use 15
			// and 214.
			this._dialog = DialogWindow.Create(16, 11, new MessageContent(title, message, new Action(() => this.CloseDialog(i)), ScaleX.Value(ScaleX.Of(530f)), true, null, null), ScreenCoord.ToCoord(new ScreenCoord(195f, 132f)), null, null, 31f, "Dialogue");
			this.HideProgress();
			this._dialog.Show(null);
			SoundBank.Shared.Popup().Play(0f);
		}

		public void ShowSent(Action i)
		{
			string title = Format.Apply(this._texts.SentTitle.Text, new object[]
			{
				this._subject
			});
			string message = Format.Apply(this._texts.SentMessage.Text, new object[]
			{
				this._subject
			});
			// Sent formats the subject into both its title and its message.
			this._dialog = DialogWindow.Create(15, 11, new MessageContent(title, message, new Action(() => this.CloseDialog(i)), ScaleX.Value(ScaleX.Of(480f)), true, null, null), ScreenCoord.ToCoord(new ScreenCoord(214f, 132f)), null, null, 31f, "Dialogue");
			this.HideProgress();
			this._dialog.Show(null);
			SoundBank.Shared.Popup().Play(0f);
		}

		public void ShowFailed(Action i)
		{
			string title = this._texts.FailedTitle.Text;
			string message = this._texts.FailedMessage.Text;
			this._dialog = DialogWindow.Create(15, 10, new AlertContent(title, message, new Action(() => this.CloseDialog(i)), ScaleX.Value(ScaleX.Of(500f)), true, null, null), null, null, null, 31f, "Dialogue");
			this.HideProgress();
			this._dialog.Show(null);
			SoundBank.Shared.Popup().Play(0f);
		}
	}
}
