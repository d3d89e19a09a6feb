/*
 * On entry, only resets LiveProcessor.LastFrameUpdate to 0, so Id counting restarts from zero for
 * events handled afterwards.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Runtime
{
	using Unity.Multiplayer.Scripts.Client.ClientInGameStates;

	public sealed class UnitControlledInGameState : LiveInGameState
	{
		public UnitControlledInGameState(LiveInGameStateMachine owner, LiveProcessor liveProcessor)
			: base(owner, liveProcessor)
		{
		}

		protected override void OnStateEntering()
		{
			LiveProcessor.LastFrameUpdate = 0;
		}
	}
}
