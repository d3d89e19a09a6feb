/*
 * Replays game events on the client by comparing each event's ushort Id with
 * ClientProcessor.LastFrameUpdate, a counter that the other client states also read and reset. An
 * event with a higher Id advances the counter, is applied at multiplier 1, queues a pause event
 * and sends a custom frame event. A repeat of the current Id is applied again, with an
 * interpolated multiplier until FirstUpdatePassed is set. A pause event bumps the counter and
 * starts the duration timer, and each accepted event resets that timer.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Runtime
{
	using Dalvitro.Unity.TTT.Runtime;
	using Runtime.TTT.Events;
	using Unity.Multiplayer.Scripts.Client.ClientInGameStates;

	public sealed class BeginReplayInGameState : ClientInGameState
	{
		private ushort _lastEventId;

		public BeginReplayInGameState(ClientInGameStateMachine owner, ClientProcessor clientProcessor)
			: base(owner, clientProcessor)
		{
		}

		public override void ProcessEvent(GameEvent eventInfo)
		{
			var isFirst = false;
			var newEventId = eventInfo.Id;

			// An Id lower than the previous one means the sequence restarted. For example, if the
			// last Id was 40 and Id 2 arrives, the counter drops to 0, so Id 2 passes the stale
			// check below and counts as new.
			if (newEventId < _lastEventId)
				ClientProcessor.LastFrameUpdate = 0;

			_lastEventId = newEventId;

			// Ids below the counter are stale and are dropped, while an equal Id falls through as
			// a repeat.
			if (newEventId < ClientProcessor.LastFrameUpdate)
				return;

			ResetDuration();

			float multiplier;
			var now = ServerClock.Now;
			var isNewEvent = newEventId > ClientProcessor.LastFrameUpdate;
			if (isNewEvent)
			{
				isFirst = newEventId == 1;
				ClientProcessor.LastFrameUpdate = newEventId;
				ClientProcessor.FirstUpdatePassed = false;
				
				multiplier = 1;
			}
			else if (ClientProcessor.FirstUpdatePassed)
			{
				multiplier = 1;
			}
			else
			{
				// A repeat that arrives before FirstUpdatePassed is set is weighted by where the
				// event's server play time falls relative to now.
				multiplier = Owner.MultiplierInverseLerp(eventInfo.PlayedAtServer, now);
			}

			Owner.UpdateUnitControlWithInterpolationMultiplier(eventInfo, multiplier);

			if (isNewEvent)
			{
				// Id 1 queues a pause state event, and every later new Id queues a speed change
				// event instead.
				if (isFirst)
					Owner.QueuePauseStateEvent(eventInfo);
				else
					Owner.QueuePauseSpeedChangeEvent(eventInfo);

				Owner.SendCustomFrameEvent();
			}
		}

		public override void ProcessPauseEvent()
		{
			var id = ClientProcessor.LastFrameUpdate;
			// After a pause, the counter is one higher, so an event carrying the old counter value
			// is dropped as stale.
			ClientProcessor.LastFrameUpdate = (ushort)(id + 1);
			StartDuration();
		}

		public override void ProcessMatchConfigurationState()
		{
			Owner.ApplyMatchConfiguration();
		}

		protected override void OnStateExiting()
		{
			_lastEventId = 0;
			ResetDuration();
		}
	}
}
