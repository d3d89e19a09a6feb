namespace Dalvitro.Unity.TTT.UI
{

	/// <summary>
	/// The state of waiting for the opponent before receiving a serve.
	/// </summary>
	public sealed class WaitingToReceiveState : WaitingState
	{
		#region Constructors

		public WaitingToReceiveState( IMatchStateMachine stateMachine, IMatchScreenFactory screenFactory ) : base( stateMachine, screenFactory )
		{
		}

		#endregion

		#region Methods

		public override void OnOpponentResumed()
		{
			base.OnOpponentResumed();
			// Receiver is read here after base prepared it, and before OnExit sets it to null.
			StateMachine.EnterReceiving( Receiver );
		}

		#endregion
	}

}
