/*
 * On entry, resets LastFrameUpdate to 0 and sets FirstUpdatePassed, so BeginReplayInGameState
 * applies repeat Ids at multiplier 1 until a new Id clears the flag.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Runtime
{
	using Unity.Multiplayer.Scripts.Client.ClientInGameStates;

	public sealed class InReplayInGameState : ClientInGameState
	{
		public InReplayInGameState(ClientInGameStateMachine owner, ClientProcessor clientProcessor)
			: base(owner, clientProcessor)
		{
		}

		protected override void OnStateEntering()
		{
			ClientProcessor.LastFrameUpdate = 0;
			ClientProcessor.FirstUpdatePassed = true;
		}
	}
}
