/*
 * Paused live state. Entering resets the counter and starts the duration timer, and exiting resets
 * the timer. Each pause event advances LastFrameUpdate and sends an input update, and match
 * configuration is applied through the owner.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Runtime
{
	using Unity.Multiplayer.Scripts.Client.ClientInGameStates;

	public sealed class PausedInGameState : LiveInGameState
	{
		public PausedInGameState(LiveInGameStateMachine owner, LiveProcessor liveProcessor)
			: base(owner, liveProcessor)
		{
		}

		public override void ProcessPauseEvent()
		{
			var id = LiveProcessor.LastFrameUpdate;
			// For example, three pause events after entering leave the counter at 3.
			LiveProcessor.LastFrameUpdate = (ushort)(id + 1);
			Owner.SendInputUpdate();
		}

		public override void ProcessMatchConfigurationState()
		{
			Owner.ApplyMatchConfiguration();
		}

		protected override void OnStateEntering()
		{
			LiveProcessor.LastFrameUpdate = 0;
			StartDuration();
		}

		protected override void OnStateExiting()
		{
			ResetDuration();
		}
	}
}
