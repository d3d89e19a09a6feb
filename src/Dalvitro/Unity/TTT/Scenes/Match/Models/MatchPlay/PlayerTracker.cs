/*
 * Tracks who serves, who is due to hit next and who receives, for two players registered by
 * MeetThePlayers. In normal play the serve passes between players every two points, during a tie
 * break every point, and it alternates between games; changes made by point play and NewGame raise
 * ChangeServer. BallHit swaps hitter and receiver after each stroke, and SaveGameState and Recover
 * persist the serving state by player number.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay
{
	public class PlayerTracker
	{
		public event PlayerAnnouncement ChangeServer
		{
			add { changeServer += value; }
			remove { changeServer -= value; }
		}

		public IPlayer Hitter
		{
			get
			{
				return hitter;
			}
		}

		public IPlayer LastHitBy { get; private set; }

		public IPlayer Player1 { get; private set; }

		public IPlayer Player2 { get; private set; }

		public IPlayer Receiver
		{
			get
			{
				return receiver;
			}
		}

		public IPlayer Server { get; private set; }

		public void BallHit( IPlayer player)
		{
			// A null player skips this check but still swaps the roles.
			if (player != null && player != receiver)
			{
				throw new InvalidOperationException (
					"The hitter should have hit the last ball. Expected [{0}] but was [{1}]."
						.Fill( receiver, player));
			}

			LastHitBy = receiver;
			SwapPlayers( ref hitter, ref receiver);
		}

		public void MeetThePlayers( IPlayer player1, IPlayer player2)
		{
			Player1 = player1;
			Player2 = player2;
		}

		public void NewGame()
		{
			// The previous game's server hands over; with no game yet recorded, NotThe returns
			// Player1.
			IPlayer nextServer = NotThe( gameServer);
			IPlayer currentServer = Server;
			SetServer( nextServer);

			if (nextServer != currentServer)
			{
				changeServer.Invoke( Server);
			}

			gameServer = Server;
			pointCount = 0;
		}

		public void PointComplete()
		{
			if (tieBreak)
			{
				ToggleServer();
			}
			else
			{
				ResolveServerWhenNotInTieBreak();
			}
		}

		public void Recover( UmpirePlayerTrackerGameState state)
		{
			// MeetThePlayers must run first; any number other than 1 maps to Player2.
			gameServer = state.GameServer == 1 ? Player1 : Player2;
			pointCount = state.PointCount;
			tieBreak = state.TieBreak;
			IPlayer server = state.Server == 1 ? Player1 : Player2;
			SetServer( server);
		}

		public UmpirePlayerTrackerGameState SaveGameState()
		{
			return new UmpirePlayerTrackerGameState
			{
				GameServer = gameServer.MatchData.Number, 
				PointCount = pointCount,
				Server = Server.MatchData.Number,
				TieBreak = tieBreak
			};
		}

		public void SetInitialServer( IPlayer server)
		{
			gameServer = server;
			SetServer( server);
		}

		public void SetServer( IPlayer server)
		{
			if (server != Player1 && server != Player2)
			{
				throw new InvalidOperationException( "This player can't serve. He's not playing in the match!");
			}

			// A new serve resets the rally so the server strikes first.
			Server = hitter = server;
			receiver = NotThe( server);
		}

		public void StartTheMatch()
		{
			pointCount = 0;
		}

		public void TieBreak()
		{
			tieBreak = true;
		}

		public void TieBreakOver()
		{
			tieBreak = false;
		}

		private IPlayer NotThe( IPlayer player)
		{
			// Any value other than Player1, including null, yields Player1.
			if (player != Player1)
			{
				return Player1;
			}

			return Player2;
		}

		private void ResolveServerWhenNotInTieBreak()
		{
			// Post-increment means the first completed point keeps the server and the second
			// toggles it, so counts 0, 1, 2 give keep, switch, keep.
			if (pointCount++ % 2 == 0)
			{
				hitter = Server;
				receiver = NotThe( Server);
			}
			else
			{
				ToggleServer();
			}
		}

		private void SwapPlayers( ref IPlayer playerA, ref IPlayer playerB)
		{
			var aux = playerA;
			playerA = playerB;
			playerB = aux;
		}

		private void ToggleServer()
		{
			var nextServer = NotThe( Server);
			SetServer( nextServer);
			changeServer( Server);
		}

		/// <summary>
		/// Starts with an empty handler so invoking it without subscribers does nothing.
		/// </summary>
		private PlayerAnnouncement changeServer = delegate
		{
		};
		private IPlayer gameServer;
		private IPlayer hitter;
		private int pointCount;
		private IPlayer receiver;
		private bool tieBreak;
	}
}
