/*
 * Small enums for match kind, connection and session state, hit quality, swipe and court side,
 * tier and direction.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public enum MatchKind
	{
		Local = 0,
		Online = 1
	}

	public enum ConnectionState
	{
		Unknown = 0,
		Connected = 1,
		Disconnected = 2
	}

	public enum HitQuality
	{
		Miss = 0,
		Poor = 1,
		Good = 2,
		Great = 3,
		Perfect = 4
	}

	public enum SwipeDirection
	{
		Up = 0,
		Down = 1,
		Left = 2,
		Right = 3
	}

	public enum Tier
	{
		Bronze = 0,
		Silver = 1,
		Gold = 2
	}

	public enum CourtSide
	{
		Left = 0,
		Center = 1,
		Right = 2
	}

	/// <summary>
	/// Backward is -1 and Forward is 1, so casting to int gives a sign. No member is 0, so
	/// default(Direction) is not a named value.
	/// </summary>
	public enum Direction
	{
		Backward = -1,
		Forward = 1
	}

	public enum SessionState
	{
		Idle = 0,
		Searching = 1,
		Connected = 2,
		Closed = 3
	}
}
