namespace Dalvitro.Unity.TTT.UI
{

	/// <summary>
	/// Base for match states that only close the open screens on entry.
	/// </summary>
	public abstract class InactiveState : MatchState
	{
		#region Constructors

		protected InactiveState( IMatchStateMachine stateMachine, IMatchScreenFactory screenFactory ) : base( stateMachine, screenFactory )
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// These are empty because entering only closes screens, so nothing is left to cancel or
		/// undo.
		/// </summary>
		public override void Cancel()
		{
		}

		protected override void OnEnter()
		{
			CloseScreens();
		}

		protected override void OnExit()
		{
		}

		#endregion
	}

}
