namespace Dalvitro.Unity.TTT.UI
{

	/// <summary>
	/// The state of waiting for the opponent while a point can still be scored.
	/// </summary>
	public sealed class WaitingDuringRallyState : WaitingState
	{
		#region Constructors

		public WaitingDuringRallyState( IMatchStateMachine stateMachine, IMatchScreenFactory screenFactory ) : base( stateMachine, screenFactory )
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// A point can still be scored while waiting. After the base handling, the scorer's serve
		/// state is entered with no arguments.
		/// </summary>
		public override void OnP1Scored()
		{
			base.OnP1Scored();
			StateMachine.EnterP1Serve();
		}

		public override void OnP2Scored()
		{
			base.OnP2Scored();
			StateMachine.EnterP2Serve();
		}

		#endregion
	}

}
