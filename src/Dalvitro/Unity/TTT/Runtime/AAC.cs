/*
 * Holds the state of one game session and converts it to and from the FVD transfer object. The
 * first constructor fills every field from an FVD, while the second sets only currency, tolerance
 * and the friend flag, leaving callers such as CAC and DAC to fill the rest through setters. Round
 * is not stored here but read and written through the NHB passed in, so sessions sharing one NHB
 * share one round value. Assigning Winner or Game stamps a new TCD onto the assigned object's TB,
 * and Translate writes the properties back into a new FVD.
 */
#region

using System;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Serializer;

#endregion

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class AAC
	{
		private readonly NHB _applicationRun;
		private readonly UMB
			_currentGamePlayer;

		private SFD _game;
		private VFD _winner;

		public AAC(NHB applicationRun, UMB currentGamePlayer, FVD p, bool fromFriend = false) {
			// _applicationRun must be set before Round is assigned below, because the Round setter
			// writes straight into _applicationRun.SB.
			_applicationRun = applicationRun;
			_currentGamePlayer = currentGamePlayer;
			GameId = p.AB;
			GameModeId = (IJD.GJD) p.BB;
			GameMapId = p.CB;
			Progress = p.DB;
			Tournament = p.EB;
			Round = p.FB;
			// Currency comes from JPB.VB.XB rather than from the DTO, and Winner starts as a fresh
			// VFD.CC() instead of a value from p.
			Currency = JPB.VB.XB;
			FromFriend = fromFriend;
			Score = p.GB;
			Version = p.HB;
			Winner = VFD.CC();
			Created = p.IB;
			// Goes through the Game setter, so the SFD built from p.JB gets its TB overwritten
			// with TCD(UCD.BB, 2).
			Game = SFD.AC(p.JB);
			GameUuid = p.KB;
			DesiredAngleIndex = p.LB;
			DesiredAngleTolerance = p.MB;
			DesiredAngleToleranceOverriden = p.NB;
		}

		/// <summary>
		/// Game stays null here, and Translate reads _game.WB, so Game must be assigned before
		/// Translate is called on a session built this way.
		/// </summary>
		public AAC(NHB applicationRun, ushort currency, UMB currentGamePlayer, string desiredAngleTolerance, bool fromFriend = false) {
			_applicationRun = applicationRun;
			_currentGamePlayer = currentGamePlayer;
			FromFriend = fromFriend;
			DesiredAngleTolerance = desiredAngleTolerance;
			Currency = currency;

		}

		public int? Version { get; set; }
		public int GameId { get; set; }
		public IJD.GJD GameModeId { get; set; }
		public int GameMapId { get; set; }
		public float Progress { get; set; }
		public string Created { get; set; }
		public string GameUuid { get; set; }
		public int Tournament { get; set; }

		/// <summary>
		/// Backed by _applicationRun.SB, so reading or setting it affects every object holding the
		/// same NHB.
		/// </summary>
		public int Round
		{
			get { return _applicationRun.SB; }
			set { _applicationRun.SB = value; }
		}

		public ushort Currency { get; private set; }
		public bool FromFriend { get; private set; }
		public float Score { get; set; }
		/// <summary>
		/// The setter replaces TB on whatever object is assigned, so assigning null throws a
		/// NullReferenceException on the stamping line.
		/// </summary>
		public VFD Winner
		{
			get { return _winner; }
			set { _winner = value;
			_winner.TB = new TCD(UCD.AB, 1);
			}
		}

		public SFD Game
		{
			get { return _game; }
			set { _game = value; _game.TB = new TCD(UCD.BB, 2);
			}
		}

		public RFD Record { get; set; }
		public UMB CurrentGamePlayer { get { return _currentGamePlayer; } }
		public int DesiredAngleIndex { get; set; }
		public string DesiredAngleTolerance { get; set; }
		public bool DesiredAngleToleranceOverriden { get; set; }

		/// <summary>
		/// Translates the game to a DTO.
		/// </summary>
		public FVD Translate() {
			// Mirrors the first constructor's field mapping. Currency, FromFriend, Winner and
			// Record are not written, and FB takes Round from the shared NHB.
			var game = new FVD {
				AB = GameId,
				BB = (int) GameModeId,
				CB = GameMapId,
				DB = Progress,
				EB = Tournament,
				FB = Round,
				GB = Score,
				HB = Version,
				IB = Created,
				JB = _game.WB,
				KB = GameUuid,
                LB = DesiredAngleIndex,
                MB = DesiredAngleTolerance,
                NB = DesiredAngleToleranceOverriden
			};
			return game;
		}
	}
}
