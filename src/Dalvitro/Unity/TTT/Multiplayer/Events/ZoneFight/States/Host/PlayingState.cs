/*
 * Host playing state: it auto-acknowledges the guest's ReadyCommand to sync and calls
 * OnSyncTimeOut if none arrives within 5f. The shared playing setup then runs.
 */
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.States.Host
{
	public class PlayingState : Common.PlayingState
	{
		public PlayingState(ZoneFightContext c) : base(c) { }

		protected override void OnEnter()
		{
			Network.AutoAcknowledge<ReadyCommand>(cmd =>
			{
				OnSynced();
			}).TimeOutAfter(5f, OnSyncTimeOut).Run();
			base.OnEnter();
		}
	}
}
