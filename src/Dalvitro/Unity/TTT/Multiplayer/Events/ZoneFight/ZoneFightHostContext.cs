using Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.States.Host;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight
{
	/// <summary>
	/// Host-side context; times-up and menu transitions do nothing here.
	/// </summary>
	public class ZoneFightHostContext : ZoneFightContext
	{
		private readonly IHostSession session;

		public ZoneFightHostContext(IDisposer disposer, IHostSession session, IZoneFightView view, ZoneFightModel model, IZoneFightController controller) : base(disposer, session, view, model, controller)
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
