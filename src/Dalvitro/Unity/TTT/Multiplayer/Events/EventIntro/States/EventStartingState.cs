/*
 * Runs the first-match intro. It builds and plays a matchup screen for both players, then
 * synchronises an EventLoadedCommand with the peer under a 10f limit. On success the view flies
 * down to the table and the context moves to ReadyState; a failed sync leads to OutOfSyncState.
 */
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.EventIntro.States
{
	public class EventStartingState : EventIntroState
	{
		private PipelineToken enteringArena;
		private IMatchup matchup;
		private PipelineToken synchronisedToken;
		private IDisposeToken synchToken;

		public EventStartingState(EventIntroContext c) : base(c) {}

		public override void ConnectionFailed()
		{
			C.TransitionTo(new ConnectionFailedState(C));
		}


		protected override void OnEnter()
		{
			matchup = Unity.Services.SL.Get<IScreenFactory>().Multiplayer.CreateMatchup(Model.Player1, Model.Player2);
			enteringArena = View.MatchUp(matchup, OnReady);
		}


		/// <summary>
		/// Each token is disposed only if set, because leaving can happen at any step. For example,
		/// a connection failure before OnReady leaves synchToken and synchronisedToken null.
		/// </summary>
		protected override void OnLeave()
		{
			enteringArena.DisposeIfNotNull();
			synchToken.DisposeIfNotNull();
			synchronisedToken.DisposeIfNotNull();
			matchup.DisposeIfNotNull();
		}


		private void OnReady()
		{
			synchToken = Network.Synchronise(new EventLoadedCommand(), 10f, OnSynchronised, () =>
			{
				C.TransitionTo(new OutOfSyncState(C));
			}).DisposeWith(this);
		}


		private void OnSynchronised()
		{
			synchronisedToken = Start.With(oc =>
			{
				View.FlyDownToTable(matchup, oc);
			}).Then(() =>
			{
				C.TransitionTo(new ReadyState(C));
			}).Run().DisposeWith(this);
		}
	}
}
