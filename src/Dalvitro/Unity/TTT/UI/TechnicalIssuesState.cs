namespace Dalvitro.Unity.TTT.UI
{

	/// <summary>
	/// Pregame state that restarts the flow when its screen is confirmed.
	/// </summary>
	public sealed class TechnicalIssuesState : PregameState
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="TechnicalIssuesState"/> class.
		/// </summary>
		/// <param name="stateMachine">The state machine.</param>
		/// <param name="screenFactory">The factory that can produce the shared pregame screens.</param>
		public TechnicalIssuesState( IStateMachine stateMachine, IStaticNativePregameScreenFactory screenFactory ) : base( stateMachine, screenFactory )
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Confirming the screen does not choose a next state here. It hands the whole flow back to
		/// StateMachine.Restart.
		/// </summary>
		public override void OnScreenConfirmed()
		{
			StateMachine.Restart();
		}

		#endregion
	}

}
