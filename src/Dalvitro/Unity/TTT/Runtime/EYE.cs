/*
 * Turns bracket match data into display rows. Each CYE holds exactly two DYE entries built from a
 * player list. Each DYE copies a name and a win flag, and records whether the player's line index
 * equals the round index given to the constructor.
 */
using System.Collections.Generic;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
	public class EYE
	{


		public sealed class CYE
		{


			public CYE(int matchNumberLineIndex, IList<RSC> players)
			{
				// Only players[0] and players[1] are read, so a shorter list fails on indexing.
				_players = new DYE[2];
				for (int i = 0; i < 2; i++)
				{
					_players[i] = new DYE(matchNumberLineIndex, players[i]);
				}
			}


			public DYE[] BB
			{
				get { return _players; }
			}

			private DYE[] _players;
		}



		public sealed class DYE
		{

			public bool DB
			{
				get
				{
					return _isMatchLine;
				}
			}

			public bool EB
			{
				get
				{
					return _isWinner;
				}
			}

			public string FB
			{
				get
				{
					return _name;
				}
			}

			public DYE(int matchNumberLineIndex, RSC player)
			{
				this._name = player.UB;
				int? lineIndex = player.MB;
				// A null line index leaves the match-line flag at its default of false.
				if (lineIndex != null)
				{
					_isMatchLine = (matchNumberLineIndex == player.MB.Value);
				}
				_isWinner = player.TB;
			}

			private bool _isMatchLine;

			private bool _isWinner;

			private string _name;
		}

	}
}
