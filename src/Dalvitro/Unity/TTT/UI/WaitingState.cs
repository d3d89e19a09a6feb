/*
 * Holds play while the opponent is away. Entry closes screens, suspends the session timeout, shows
 * a waiting screen with a quit option and stops the ball. Exit resumes the timeout, drops the
 * receiver and disposes the screen. When the opponent resumes, the timeout resumes, the ball is
 * cleared and the Receiver prepares to receive.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.UI
{

	/// <summary>
	/// Base for the states of waiting for the opponent to resume the match.
	/// </summary>
	public abstract class WaitingState : MatchState
	{
		private WaitingScreen waitingScreen;
		/// <summary>
		/// Must be set before OnOpponentResumed runs, which calls PrepareToReceive on it without a
		/// null check.
		/// </summary>
		private IServeReceiver receiver;

		#region Constructors

		protected WaitingState( IMatchStateMachine stateMachine, IMatchScreenFactory screenFactory ) : base( stateMachine, screenFactory )
		{
		}

		#endregion

		#region Properties

		public IServeReceiver Receiver
		{
			protected get { return receiver; }
			set { receiver = value; }
		}

		#endregion

		#region Methods

		public override void Cancel()
		{
			if ( waitingScreen != null )
			{
				waitingScreen.Close( null );
			}

			base.Cancel();
		}

		public override void OnConnectionLost()
		{
			CloseScreens();

			if ( waitingScreen == null )
			{
				base.OnConnectionLost();
				return;
			}

			// With a waiting screen open, the base connection-lost handling is deferred until that
			// screen has closed.
			waitingScreen.Close( base.OnConnectionLost );
		}

		public override void OnOpponentResumed()
		{
			Session.ResumeTimeout( null );
			Publish( new ClearBallMessage() );
			Receiver.PrepareToReceive();
		}

		protected override void OnEnter()
		{
			CloseScreens();
			Session.SuspendTimeout();
			waitingScreen = Screens.ShowWaiting( Match.Player1, Match.Player2, OnQuitSelected );
			Publish( new BallStoppedMessage() );
		}

		protected override void OnExit()
		{
			Session.ResumeTimeout( null );
			Receiver = null;
			Disposal.SafeDispose( waitingScreen );
			waitingScreen = null;
		}

		#endregion
	}

}
