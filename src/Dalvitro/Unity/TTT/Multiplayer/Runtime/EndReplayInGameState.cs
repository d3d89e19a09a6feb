/*
 * Ends a client replay. Entering resets the counter to 0 and starts the duration timer. Each event
 * whose Id is at or above the counter clears FirstUpdatePassed and starts the owner's impulse
 * duration counter, without updating unit control.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Runtime
{
	using Runtime.TTT.Events;
	using Unity.Multiplayer.Scripts.Client.ClientInGameStates;

	public sealed class EndReplayInGameState : ClientInGameState
	{
		public EndReplayInGameState(ClientInGameStateMachine owner, ClientProcessor clientProcessor)
			: base(owner, clientProcessor)
		{
		}

		public override void ProcessEvent(GameEvent eventInfo)
		{
			var newEventId = eventInfo.Id;
			if (newEventId < ClientProcessor.LastFrameUpdate)
				return;

			ClientProcessor.FirstUpdatePassed = false;
			Owner.BeginProcessImpulseDurationCounter();
		}

		public override void ProcessMatchConfigurationState()
		{
			Owner.ApplyMatchConfiguration();
		}

		public override void ProcessPauseEvent()
		{
			var id = ClientProcessor.LastFrameUpdate;
			// Each pause advances the counter by one, which raises the Id that later events must
			// reach to be handled.
			ClientProcessor.LastFrameUpdate = (ushort)(id + 1);
		}

		protected override void OnStateEntering()
		{
			ClientProcessor.LastFrameUpdate = 0;
			StartDuration();
		}

		protected override void OnStateExiting()
		{
			ResetDuration();
		}
	}
}
