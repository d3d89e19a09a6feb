/*
 * Feeds sequences of umpire events into PointRules and checks, through a log of the events it
 * raises, which shots make a good or bad service, a let, a good return, a foul or a winner. The
 * test sets the server, hitter and receiver through the rules' delegates and swaps them as play
 * passes between the sides.
 */
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay.PointRules;
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay.PointRules.Events;
using Xunit;

namespace Tests.Match
{
	public class PointRulesTests
	{
		/// <summary>
		/// Each name is used for all of a player's names, so the log shows it through FullName.
		/// </summary>
		private readonly Player server = new Side("server"), receiver = new Side("receiver");
		private readonly List<string> calls = new List<string>();
		private readonly PointRules rules = new PointRules();

		public PointRulesTests()
		{
			rules.GetServer = () => server;
			rules.GetHitter = () => server;
			rules.GetReceiver = () => receiver;
			rules.BadService += p => calls.Add("bad service " + p?.FullName);
			rules.GoodService += p => calls.Add("good service " + p?.FullName);
			rules.LetService += p => calls.Add("let");
			rules.BallHit += p => calls.Add("hit " + p?.FullName);
			rules.GoodReturn += p => calls.Add("good return " + p?.FullName);
			rules.Foul += p => calls.Add("foul " + p?.FullName);
			rules.Winner += p => calls.Add("winner " + p?.FullName);
			rules.Load();
			rules.Reset();
		}

		[Fact]
		public void AServiceMustBounceOnTheServersSideFirstAndANetTouchMakesALet()
		{
			// A serve that bounces on the server's side and then on the receiver's raises only a
			// good service.
			Send(new ServerHitsTheBall(), new BallHitsTheHittersSideOfTheTable(), new BallHitsTheReceiversSideOfTheTable());
			Assert.Equal(new[] { "good service server" }, calls);

			rules.Reset();
			calls.Clear();
			Send(new ServerHitsTheBall(), new BallHitsTheHittersSideOfTheTable(), new BallHitsTheNet(), new BallHitsTheReceiversSideOfTheTable());
			Assert.Equal(new[] { "let" }, calls);

			rules.Reset();
			calls.Clear();
			// A serve that lands straight on the receiver's side is both a bad service and a foul
			// by the server.
			Send(new ServerHitsTheBall(), new BallHitsTheReceiversSideOfTheTable());
			Assert.Equal(new[] { "bad service server", "foul server" }, calls);
		}

		[Fact]
		public void AReturnThatLandsIsGoodAndASecondTouchByTheHitterIsAFoul()
		{
			Send(new ServerHitsTheBall(), new BallHitsTheHittersSideOfTheTable(), new BallHitsTheReceiversSideOfTheTable(), new ReceiverHitsTheBall());
			// After the receiver's return the roles swap, so the returned ball landing on the
			// other side and then going out is the receiver's winner.
			rules.GetHitter = () => receiver;
			rules.GetReceiver = () => server;
			Send(new BallHitsTheReceiversSideOfTheTable(), new BallGoesOutOfBounds());
			Assert.Equal(new[] { "good service server", "hit receiver", "good return receiver", "winner receiver" }, calls);

			rules.Reset();
			calls.Clear();
			rules.GetHitter = () => server;
			rules.GetReceiver = () => receiver;
			Send(new ServerHitsTheBall(), new BallHitsTheHittersSideOfTheTable(), new BallHitsTheReceiversSideOfTheTable(), new ReceiverHitsTheBall());
			rules.GetHitter = () => receiver;
			// The receiver, now the hitter, touches the ball again with no bounce in between: a
			// foul by that player.
			Send(new HitterHitsTheBall());
			Assert.Equal(new[] { "good service server", "hit receiver", "foul receiver" }, calls);
		}

		private sealed class Side : Player
		{
			public Side(string name) : base(name, name, name, 0, default) { }
		}

		private void Send(params IUmpireEvent[] events)
		{
			foreach (var e in events)
			{
				rules.HandleEvent(e);
			}
		}
	}
}
