namespace Dalvitro.Unity.TTT.UI
{

	/// <summary>
	/// The state of showing the tutorial screen. The match is started once the
	/// tutorial has been closed and the match has reported that it is ready.
	/// </summary>
	public sealed class TutorialState : PregameState
	{
		/// <summary>
		/// The match starts only when both of these flags are set. They may be set in either order.
		/// </summary>
		private bool tutorialClosed;
		private bool ready;
		/// <summary>
		/// TryStartMatch runs from both OnReady and the tutorial-closed path, so this flag keeps
		/// StartMatch from being called twice.
		/// </summary>
		private bool matchStarted;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="TutorialState"/> class.
		/// </summary>
		/// <param name="stateMachine">The state machine.</param>
		/// <param name="screenFactory">The factory that can produce the shared pregame <see cref="IScreen"/>s.</param>
		public TutorialState( IStateMachine stateMachine, IStaticNativePregameScreenFactory screenFactory ) : base( stateMachine, screenFactory )
		{
		}

		#endregion

		#region Methods

		public override void OnReady()
		{
			ready = true;
			TryStartMatch();
		}

		private void OnTutorialClosed()
		{
			tutorialClosed = true;
			// TryStartMatch runs only after the event has been reported, so the match never starts
			// before TutorialCompletedEvent goes out.
			ByPlatformEventsThen( new TutorialCompletedEvent(), TryStartMatch );
		}

		private void TryStartMatch()
		{
			if ( matchStarted )
			{
				return;
			}

			if ( !tutorialClosed || !ready )
			{
				return;
			}

			matchStarted = true;
			StateMachine.StartMatch();
		}

		protected override void OnEnter()
		{
			ScreenFactory.ShowTutorial( true, Texts.TutorialTitle, Texts.TutorialMessage, OnTutorialClosed );
		}

		#endregion
	}

}
