/*
 * Host-side context that supplies the host variants of the menu, playing and times-up states.
 */
using Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.States.Common;
using Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.States.Host;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable
{
	public class GlassTableHostContext : GlassTableContext
	{
		/// <summary>
		/// Stored with its host-specific type because the base keeps only an ISession, while the
		/// host menu state is built with an IHostSession.
		/// </summary>
		readonly IHostSession session;

		public GlassTableHostContext(IDisposer disposer,
		                             IHostSession session,
		                             IGlassTableView view,
		                             GlassTableModel model,
		                             IGlassTableController controller)
			: base(disposer, session, view, model, controller) { this.session = session; }

		/// <summary>
		/// The host has its own times-up state, whereas the guest uses the common one.
		/// </summary>
		public override void TransitionTo_TimesUpState() { TransitionTo(new States.Host.TimesUpState(this)); }

		public override void TransitionTo_MultiplayerMenu() { TransitionTo(new States.Host.MultiplayerMenuState(this, session)); }

		public override void TransitionTo_PlayingState() { TransitionTo(new States.Host.PlayingState(this)); }
	}
}
