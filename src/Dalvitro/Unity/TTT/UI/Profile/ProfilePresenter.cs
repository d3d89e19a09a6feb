/*
 * Relays profile-view events to the player, keeping unsaved name edits in currentNameEntered until
 * saved. A save below the minimum length shows the stored name again. Closing animates the view
 * out before calling back.
 */
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.Models.Domain;

namespace Dalvitro.Unity.TTT.UI.Profile
{
	public class ProfilePresenter : Presenter<IProfilePresentable>
	{
		private readonly Action onClosed;
		private readonly IPlayer player;
		private string currentNameEntered;

		public ProfilePresenter(Action onClose, IPlayer player) : base(true)
		{
			this.onClosed = onClose;
			this.player = player;
		}

		public void FlagChanged(ushort code)
		{
			player.FlagCode = code;
		}

		public void RequestClose()
		{
			Start.With(View.AnimateOut).Then(() => {
				onClosed();
				AutoDisposeIfRequired();
			}).Run(null);
		}

		public void RequestedCloseKeyboard()
		{
			View.EnableCustomInputs();
			// Unsaved edits are dropped by redrawing the stored name.
			if (currentNameEntered != player.Name) {
				View.UpdatePlayerName(player.Name);
			}
		}

		public void RequestedSavePlayerName(string name)
		{
			// Runs of whitespace collapse to one space before the length check, so "Al   Bo"
			// becomes "Al Bo".
			name = System.Text.RegularExpressions.Regex.Replace(name, @"\s{2,}", " ");
			if (name.Length < Dalvitro.Unity.TTT.Data.Settings.Profile.NameMinLength) {
				currentNameEntered = player.Name;
				View.UpdatePlayerName(currentNameEntered);
				return;
			}
			player.Name = name;
			View.EnableCustomInputs();
		}

		public void RequestedUpdatePlayerName(string name)
		{
			currentNameEntered = name;
			View.UpdatePlayerName(name);
		}

		public void OnBatSkinSelectorRequested()
		{
			// ShopClosed is handed over as a delegate, not called here.
			View.DisplayBatSkinSelector(Track.ShopClosed);
			Track.ShopOpened();
		}
	}
}
