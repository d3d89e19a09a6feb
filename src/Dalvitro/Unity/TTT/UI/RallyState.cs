/*
 * Handles what can happen during a rally. Net, out, edge, double bounce, deuce and match point
 * each show a screen, while scoring, a player leaving and match wins move the state machine on. A
 * private server flag decides whether a point changes the serve. The closing callbacks of the out,
 * double bounce and game won screens publish a ScreenClosedMessage.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.UI
{

	/// <summary>
	/// Base for the states of a rally: keeps track of the server and reacts to
	/// points, games, the end of the match and players leaving.
	/// </summary>
	public abstract class RallyState : MatchState
	{
		/// <summary>
		/// True while player 1 serves. It is set by SetP1Serving or SetP2Serving and updated by the
		/// scoring handlers. It starts false, so player 2 counts as server until one of those is
		/// called.
		/// </summary>
		private bool isP1Serving;

		#region Constructors

		protected RallyState( IMatchStateMachine stateMachine, IMatchScreenFactory screenFactory ) : base( stateMachine, screenFactory )
		{
		}

		#endregion

		#region Methods

		public void SetP1Serving()
		{
			isP1Serving = true;
		}

		public void SetP2Serving()
		{
			isP1Serving = false;
		}

		public override void OnNetTouched()
		{
			Screens.ShowNet();
		}

		public override void OnOut()
		{
			Screens.ShowOut( OnOutShown );
		}

		public override void OnEdge()
		{
			Screens.ShowEdge();
		}

		public override void OnP1Scored()
		{
			// The scorer takes the serve, so the server changes only if player 2 was serving. For
			// example, with the flag false, serverChanged is true and the flag becomes true.
			bool serverChanged = !isP1Serving;
			isP1Serving = true;
			StateMachine.EnterP1Serve( false, serverChanged );
		}

		public override void OnP1Left()
		{
			// Screens are closed and the leave is published before the state machine moves to the
			// player-left state with the leaver's name.
			CloseScreens();
			Publish( new PlayerLeftMessage() );
			string name = ((Player) Match.Player1).Name;
			StateMachine.EnterPlayerLeft( name );
		}

		public override void OnP1WonMatch( MatchOutcome outcome )
		{
			// The winner is recorded first, then the celebration and message follow, and EndMatch
			// makes the transition last.
			Match.DeclarePlayer1Winner();
			Screens.CelebratePlayer1();
			Publish( new Player1WonMessage() );
			EndMatch( outcome, ((Player) Match.Player1).Name );
		}

		public override void OnP1WonGame()
		{
			ShowGameWon( 1 );
		}

		public override void OnP2Scored()
		{
			// Mirror of OnP1Scored: serverChanged is true only when player 1 held the serve.
			bool serverChanged = isP1Serving;
			isP1Serving = false;
			StateMachine.EnterP2Serve( false, serverChanged );
		}

		public override void OnP2Left()
		{
			CloseScreens();
			Publish( new PlayerLeftMessage() );
			string name = ((Player) Match.Player2).Name;
			StateMachine.EnterPlayerLeft( name );
		}

		public override void OnP2WonMatch( MatchOutcome outcome )
		{
			Match.DeclarePlayer2Winner();
			Screens.CelebratePlayer2();
			Publish( new Player2WonMessage() );
			EndMatch( outcome, ((Player) Match.Player2).Name );
		}

		public override void OnP2WonGame()
		{
			ShowGameWon( 2 );
		}

		public override void OnDoubleBounce()
		{
			Screens.ShowDoubleBounce( OnDoubleBounceShown );
		}

		public override void OnPauseRequested()
		{
			// Open screens are closed before the pause screen appears. Its quit choice is routed
			// to OnQuitSelected.
			CloseScreens();
			Screens.ShowPause( OnQuitSelected );
		}

		public override void OnDeuce()
		{
			Screens.ShowDeuce();
		}

		public override void OnMatchPoint()
		{
			Screens.ShowMatchPoint();
		}

		/// <summary>
		/// Shared tail of both match-win handlers. It closes open screens, publishes
		/// MatchOverMessage, then hands the outcome and the winner's name to the state machine.
		/// </summary>
		private void EndMatch( MatchOutcome outcome, string winnerName )
		{
			CloseScreens();
			Publish( new MatchOverMessage() );
			StateMachine.EnterMatchOver( outcome, winnerName );
		}

		private void ShowGameWon( int winner )
		{
			// Passes the winner index (1 or 2), the games needed to win and both players' games
			// won. For example, ShowGameWon(2) comes from OnP2WonGame.
			Screens.ShowGameWon( winner, Rules.GetGamesToWin(), ((Player) Match.Player1).GamesWon, ((Player) Match.Player2).GamesWon, OnGameWonShown );
		}

		protected override void OnEnter()
		{
			Screens.ShowScoreboard();
		}

		private void OnOutShown()
		{
			Publish( new ScreenClosedMessage() );
		}

		private void OnDoubleBounceShown()
		{
			Publish( new ScreenClosedMessage() );
		}

		private void OnGameWonShown()
		{
			Publish( new ScreenClosedMessage() );
		}

		#endregion
	}

}
