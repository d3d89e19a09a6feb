/*
 * Offers a rematch. Entry shows a prompt with the opponent and the match length. Choosing rematch
 * sends a request through the session, whose two callbacks lead to the rematch or the declined
 * state.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.UI
{

	/// <summary>
	/// The state of offering a rematch and waiting for the opponent's answer.
	/// </summary>
	public sealed class RematchState : MatchState
	{
		private PendingRequest rematchRequest;

		#region Constructors

		public RematchState( IMatchStateMachine stateMachine, IMatchScreenFactory screenFactory ) : base( stateMachine, screenFactory )
		{
		}

		#endregion

		#region Methods

		private void OnRematchChosen()
		{
			// The returned pending request is stored so that OnExit can dispose it, for example
			// when the state is left before an answer comes.
			rematchRequest = Session.Request( new RematchRequest(), 10f, StateMachine.EnterRematch, StateMachine.EnterRematchDeclined, false );
		}

		protected override void OnExit()
		{
			Disposal.SafeDispose( rematchRequest );
		}

		protected override void OnEnter()
		{
			Screens.ShowRematchPrompt( Match.Opponent, Rules.GetMatchLength(), OnRematchChosen );
		}

		#endregion
	}

}
