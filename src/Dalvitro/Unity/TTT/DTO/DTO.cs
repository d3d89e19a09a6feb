/*
 * Plain protobuf-net data contracts that hold game state: camera view settings, a quick-game event
 * wrapping a match, and an umpire state made of end, player and score trackers, so this state can
 * be serialized and read back.
 */
using ProtoBuf;
namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract()]
	public class MatchViewGameState
	{
        /// <summary>
        /// The ProtoMember numbers are the wire tags, so renumbering or reusing one stops data
        /// already written from being read back correctly.
        /// </summary>
        [ProtoMember(1)]
        public Vector3Dto CameraPosition;
        [ProtoMember(2)]
        public Vector3Dto WatchMePosition;
        [ProtoMember(3)]
		public float FieldOfView;
        [ProtoMember(4)]
        public bool IsEnvironmentRotated;

		public MatchViewGameState()
		{
			// Both vectors start non-null, so a new instance has usable positions without further
			// setup.
			CameraPosition = new Vector3Dto();
			WatchMePosition = new Vector3Dto();
		}
    }

    [ProtoContract()]
	public class QuickGameEventGameState
	{
        [ProtoMember(1)]
        public MatchEventGameState Match;

		public QuickGameEventGameState() {}
    }

    [ProtoContract()]
	public class UmpireGameState
	{
        [ProtoMember(1)]
        public string CurrentState;
        [ProtoMember(2)]
        public UmpireEndTrackerGameState EndTracker;
        [ProtoMember(3)]
        public UmpirePlayerTrackerGameState PlayerTracker;
        [ProtoMember(4)]
        public UmpireScoreCardGameState ScoreCard;
        [ProtoMember(5)]
        public bool IsMatchWon;

		public UmpireGameState() {}
    }

    [ProtoContract()]
	public class UmpireEndTrackerGameState
	{
        [ProtoMember(1)]
        public bool AlreadyChangedEndsMidGame;

		public UmpireEndTrackerGameState() {}
    }

    [ProtoContract()]
	public class UmpirePlayerTrackerGameState
	{
        [ProtoMember(1)]
        public int GameServer;
        [ProtoMember(2)]
        public int PointCount;
        [ProtoMember(3)]
        public int Server;
        [ProtoMember(4)]
        public bool TieBreak;

		public UmpirePlayerTrackerGameState() {}
    }
}
