/*
 * Applies live events in strict Id order and drops duplicates. Each accepted event updates unit
 * control without interpolation, is queued on the owner and triggers a frame event. The duration
 * timer runs from entering this state until leaving it.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Runtime
{
	using Runtime.TTT.Events;
	using Unity.Multiplayer.Scripts.Client.ClientInGameStates;

	public sealed class ChaseEventsInGameState : LiveInGameState
	{
		public ChaseEventsInGameState(LiveInGameStateMachine owner, LiveProcessor liveProcessor)
			: base(owner, liveProcessor)
		{
		}

		public override void ProcessEvent(GameEvent eventInfo)
		{
			var id = eventInfo.Id;
			// For example, if the counter is 10, Id 10 is dropped and Id 11 is applied and becomes
			// the new counter.
			if (id <= LiveProcessor.LastFrameUpdate)
				return;

			LiveProcessor.LastFrameUpdate = id;
			Owner.UpdateUnitControlNoInterpolationMultiplier(eventInfo);
			Owner.QueueEvent(eventInfo);
			Owner.SendCustomFrameEvent();
		}

		public override void ProcessPauseEvent()
		{
			var id = LiveProcessor.LastFrameUpdate;
			// A pause moves the counter from 10 to 11, so an event that then arrives with Id 11 is
			// skipped.
			LiveProcessor.LastFrameUpdate = (ushort)(id + 1);
		}

		public override void ProcessMatchConfigurationState()
		{
			Owner.ApplyMatchConfiguration();
		}

		protected override void OnStateEntering()
		{
			StartDuration();
		}

		protected override void OnStateExiting()
		{
			ResetDuration();
		}
	}
}
