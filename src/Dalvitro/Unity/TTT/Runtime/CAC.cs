/*
 * Represents a finished head-to-head match record and rebuilds a playable "Throwdown" flow from
 * it. AC looks up match data by BC, creates an SFD from Type, fills a new AAC session with values
 * from both, and wraps it in an ICD together with PointsScored.
 */
using System;
using Dalvitro.Unity.TTT.Serializer;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class CAC : PZB
	{
		private readonly int _pointsScoredAgainst;
		private readonly int _pointsScored;
		private readonly int _pointsLost;
		private string _gameType;
		private int _type;
		private bool _isWinner;

		public CAC(int id, int playerNumber, SZB gameVariation, int score, int rank, int gameMapId, string gameName, string playerName,
			string gameDateTime, int leaguePoints, int pointsScoredAgainst, int pointsLost, int pointsScored, bool isWinner)
			: base(id, playerNumber, gameVariation, score, rank, gameMapId, gameName, playerName, true) {
			// GameType keeps the gameDateTime argument and Type keeps leaguePoints. Type later
			// selects both the SFD and the JQB label in AC.
			GameType = gameDateTime;
			Type = leaguePoints;
			IsWinner = isWinner;
			_pointsScoredAgainst = pointsScoredAgainst;
			_pointsScored = pointsScored;
			_pointsLost = pointsLost;

		}

		public string GameType
		{
			get { return _gameType; }
			private set { _gameType = value; }
		}

		public int Type
		{
			get { return _type; }
			private set { _type = value; }
		}

		public int PointsScored
		{
			get {
				// When the lookup for FC reports OD == 1, the points are a quarter of JC,
				// truncated. For example, JC = 10 gives (int)2.5f = 2; otherwise the stored
				// _pointsScored is used.
				return JPB.QB.YB.CD(FC).OD == 1
					? (int)(JC*0.25f)
					: _pointsScored; 
			}
		}

		public bool IsWinner
		{
			get { return _isWinner; }
			private set { _isWinner = value; }
		}


		public override GBC AC() {
			var matchData = MDD.FC(BC);
			SFD game = SFD.AC(Type);
			var player = UMB.BB();
			// Uses the second AAC constructor, so the remaining properties below must be set by
			// hand, and the session's Round reads and writes through JPB.QB.
			var session = new AAC((NHB) JPB.QB, JPB.VB.XB, player, HC);
			session.GameId = BC;
			session.GameModeId = matchData.IC;
			session.Progress = game.XB;
			// Tournament receives _pointsLost and GameMapId receives _pointsScoredAgainst.
			// Progress and Score both take game.XB.
			session.Tournament = _pointsLost;
			session.GameMapId = _pointsScoredAgainst;
			session.Score = game.XB;
			// Assigning through the Game setter stamps the SFD's TB before it is handed to ICD.
			session.Game = game;
			session.DesiredAngleIndex = matchData.ZC;
			var info = new SVB(FC, GC, HC, JQB.KD(Type).RC, "Throwdown");
			var retVal = new ICD(info, session, PointsScored);
			return retVal;
		}
	}
}
