/*
 * Stores every live event, including Id 0. For a nonzero Id it records the Id as LastFrameUpdate,
 * updates unit control, and sends frame and input updates. There is no ordering check, so a lower
 * Id simply overwrites the counter.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Runtime
{
	using Runtime.TTT.Events;
	using Unity.Multiplayer.Scripts.Client.ClientInGameStates;

	public sealed class DurationInGameState : LiveInGameState
	{
		public DurationInGameState(LiveInGameStateMachine owner, LiveProcessor liveProcessor)
			: base(owner, liveProcessor)
		{
		}

		public override void ProcessEvent(GameEvent eventInfo)
		{
			Owner.StoreEvent(eventInfo);
			// An Id 0 event is stored but changes no state and sends nothing.
			if (eventInfo.Id == 0)
				return;

			LiveProcessor.LastFrameUpdate = eventInfo.Id;
			Owner.UpdateUnitControl(eventInfo);
			Owner.SendCustomFrameEvent();
			Owner.SendInputUpdate();
		}

		public override void ProcessMatchConfigurationState()
		{
			Owner.ApplyMatchConfiguration();
		}

		protected override void OnStateEntering()
		{
			LiveProcessor.LastFrameUpdate = 0;
		}
	}
}
