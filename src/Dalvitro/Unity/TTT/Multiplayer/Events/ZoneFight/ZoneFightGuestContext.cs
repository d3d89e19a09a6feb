/*
 * Guest variant of the zone fight context. It keeps the guest session and enters the guest
 * PlayingState, while the times-up and multiplayer-menu transitions do nothing here.
 */
using Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.States.Guest;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight
{
	public class ZoneFightGuestContext : ZoneFightContext
	{
		private readonly IGuestSession session;

		public ZoneFightGuestContext(IDisposer disposer, IGuestSession session, IZoneFightView view, ZoneFightModel model, ZoneFightGuestController controller) : base(disposer, session, view, model, controller)
		{
			this.session = session;
		}


		public override void TransitionTo_TimesUpState() { }

		public override void TransitionTo_MultiplayerMenu() { }


		public override void TransitionTo_PlayingState()
		{
			TransitionTo(new PlayingState(this));
		}
	}
}
