namespace Dalvitro.Unity.TTT.UI
{

	/// <summary>
	/// The state of leaving the session and returning to the main menu.
	/// </summary>
	public sealed class LeavingState : MatchState
	{
		#region Constructors

		public LeavingState( IMatchStateMachine stateMachine, IMatchScreenFactory screenFactory ) : base( stateMachine, screenFactory )
		{
		}

		#endregion

		#region Methods

		protected override void OnEnter()
		{
			// The session is left before the main menu is entered, never the other way round.
			Session.Leave();
			StateMachine.EnterMainMenu();
		}

		#endregion
	}

}
