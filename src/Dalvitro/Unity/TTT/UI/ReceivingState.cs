/*
 * Drives the wait for player 2's serve. PrepareToReceive creates a serve message, and
 * ShowReceiveScreen opens a receive screen whose serve callback posts the acceptance and publishes
 * that message. A successful serve starts the rally with this state as receiver. A let offers a
 * retry, and any other failure gives player 1 the point. Cancel, connection loss and an opponent
 * pause close the receive screen first.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.UI
{

	/// <summary>
	/// Base for the states of waiting for player 2 to serve.
	/// </summary>
	public abstract class ReceivingState : MatchState, IServeReceiver, IReceiveOptions
	{
		/// <summary>
		/// Created by PrepareToReceive and published by OnServed, then cleared on exit.
		/// PrepareToReceive therefore has to run before the serve callback fires in each visit.
		/// </summary>
		private ServeMessage serveMessage;
		private ReceiveScreen receiveScreen;
		private bool isMatchStart;
		private bool isResumed;

		#region Constructors

		protected ReceivingState( IMatchStateMachine stateMachine, IMatchScreenFactory screenFactory ) : base( stateMachine, screenFactory )
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Only settable from outside. ShowReceiveScreen reads it to pick the first-receive screen
		/// and to reset the camera.
		/// </summary>
		public bool IsMatchStart
		{
			private get { return isMatchStart; }
			set { isMatchStart = value; }
		}

		public bool IsResumed
		{
			private get { return isResumed; }
			set { isResumed = value; }
		}

		#endregion

		#region Methods

		public override void Cancel()
		{
			CloseReceiveScreen();
			base.Cancel();
		}

		public override void OnP2Served()
		{
			CloseScreens();
			((RemotePlayer) Match.Player2).AcknowledgeServe();
			BeginRally();
		}

		public override void OnP2FailedToServe( ServeFailure failure )
		{
			// A failure that arrives with no receive screen open is only logged, because the let
			// and fault paths below both use that screen.
			if ( receiveScreen == null )
			{
				Log.Warning( "ReceivingState.OnP2FailedToServe called when its screen is null.", new object[0] );
				return;
			}

			CloseScreens();
			Publish( new BallStoppedMessage() );
			Match.Player2.RegisterServeFailure( failure );

			// A let keeps the receive screen open and offers player 2 a retry, which OnServeRetry
			// handles.
			if ( failure == ServeFailure.Let )
			{
				Screens.ShowServeFailure( ServeFailure.Let );
				receiveScreen.ShowRetry( ((Player) Match.Player2).Name, OnServeRetry );
				return;
			}

			// Every non-let failure counts as a fault: player 1 gets the point and the state
			// machine enters rally over.
			Match.AwardPointToPlayer1();
			Screens.ShowServeFailure( ServeFailure.Fault );
			receiveScreen.ShowFault();
			StateMachine.EnterRallyOver();
		}

		public override void OnConnectionLost()
		{
			CloseReceiveScreen();
			base.OnConnectionLost();
		}

		public override void OnOpponentPaused()
		{
			CloseReceiveScreen();
			StateMachine.EnterWaitingForOpponent();
		}

		public void PrepareToReceive()
		{
			Screens.PrepareServe();
			serveMessage = new ServeMessage();
		}

		private void CloseReceiveScreen()
		{
			if ( receiveScreen == null )
			{
				return;
			}

			// Nulling the field lets Cancel, connection loss, opponent pause and BeginRally call
			// this repeatedly without closing twice.
			receiveScreen.Close();
			receiveScreen = null;
		}

		private void OnServed()
		{
			Post( new ServeAcceptedMessage() );
			Publish( serveMessage );
			Publish( new ReceiveStartedMessage() );
		}

		private void BeginRally()
		{
			CloseReceiveScreen();
			// This state is passed as the receiver. It is an IServeReceiver, the type on which
			// WaitingState calls PrepareToReceive.
			StateMachine.EnterRally( this );
		}

		protected void ShowReceiveScreen()
		{
			if ( IsMatchStart || IsResumed )
			{
				Screens.ResetCamera();
			}

			// For example, IsMatchStart true resets the camera and shows the first-receive screen.
			// IsResumed alone resets the camera but shows the normal receive screen.
			receiveScreen = IsMatchStart ? Screens.ShowFirstReceive( OnServed ) : Screens.ShowReceive( OnServed );
		}

		protected override void OnExit()
		{
			receiveScreen = null;
			serveMessage = null;
		}

		private void OnServeRetry()
		{
			// A retry clears the old ball and publishes a new ServeMessage rather than the stored
			// one.
			Publish( new ClearBallMessage() );
			Publish( new ServeMessage() );
			Publish( new ReceiveStartedMessage() );
			Screens.ResetServe();
		}

		#endregion
	}

}
