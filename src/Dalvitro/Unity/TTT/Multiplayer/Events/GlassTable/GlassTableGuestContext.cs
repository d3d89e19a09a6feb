/*
 * Guest-side context that picks the guest menu and playing states and the common times-up state.
 */
using Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.States.Common;
using Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.States.Guest;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable
{
	public class GlassTableGuestContext : GlassTableContext
	{
		/// <summary>
		/// Kept with its guest-specific type because the base stores only an ISession, while the
		/// guest menu state is built with an IGuestSession.
		/// </summary>
		readonly IGuestSession session;

		public GlassTableGuestContext(IDisposer disposer,
		                              IGuestSession session,
		                              IGlassTableView view,
		                              GlassTableModel model,
		                              GlassTableGuestController controller)
			: base(disposer, session, view, model, controller) { this.session = session; }

		/// <summary>
		/// Unlike the host, the guest uses the shared times-up state and not a role-specific one.
		/// </summary>
		public override void TransitionTo_TimesUpState() { TransitionTo(new States.Common.TimesUpState(this)); }

		public override void TransitionTo_MultiplayerMenu() { TransitionTo(new States.Guest.MultiplayerMenuState(this, session)); }

		public override void TransitionTo_PlayingState() { TransitionTo(new States.Guest.PlayingState(this)); }
	}
}
