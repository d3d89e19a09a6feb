namespace Dalvitro.Unity.TTT.UI
{

	/// <summary>
	/// Pregame state that reports a <see cref="PlayVideoEvent"/> when it is entered.
	/// </summary>
	public sealed class PlayingState : PregameState
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="PlayingState"/> class.
		/// </summary>
		/// <param name="stateMachine"> The state machine in which this state lives.</param>
		/// <param name="screenFactory"> The factory that can produce the shared pregame <see cref="IScreen"/>s.</param>
		public PlayingState( IStateMachine stateMachine, IStaticNativePregameScreenFactory screenFactory ) : base( stateMachine, screenFactory )
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Each entry reports a new PlayVideoEvent. This state shows no screen of its own and
		/// defines no other handlers.
		/// </summary>
		protected override void OnEnter()
		{
			ByPlatformEvents( new PlayVideoEvent() );
		}

		#endregion
	}

}
