/*
 * Ends a match on the losing side. On entry it stops the music, runs the base MatchOverState entry
 * logic, then publishes a MatchEndedMessage. The loss screen keeps player 1, player 2 and the
 * rematch, menu and share callbacks, and it is disposed on exit.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.UI
{

	/// <summary>
	/// The state of showing the loss screen at the end of a match.
	/// </summary>
	public sealed class LostState : MatchOverState
	{
		private ResultScreen resultScreen;

		#region Constructors

		public LostState( IMatchStateMachine stateMachine, IMatchScreenFactory screenFactory ) : base( stateMachine, screenFactory )
		{
		}

		#endregion

		#region Methods

		protected override void ShowScreen()
		{
			// Kept in a field so that OnExit can dispose the same screen instance.
			resultScreen = Screens.ShowLossScreen( Match.Player1, Match.Player2, OnRematchSelected, OnMenuSelected, OnShareSelected );
		}

		protected override void OnEnter()
		{
			Services.Instance.Audio.StopMusic();
			base.OnEnter();
			Publish( new MatchEndedMessage() );
		}

		protected override void OnExit()
		{
			Disposal.SafeDispose( resultScreen );
		}

		#endregion
	}

}
