/*
 * Match configuration. IMatchSettings names the players, event and venue and carries the kind and
 * rule set. IMatchSetup adds a seed, physics, a turn cap, a time scale and CreateInput, a factory
 * delegate rather than an input instance. IMatchRules is separate and holds numeric thresholds
 * such as win targets, minimum lead and time limit.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IMatchSettings
	{
		int Id { get; }
		string Player1Name { get; }
		string Player2Name { get; }
		string EventName { get; }
		string VenueName { get; }
		MatchKind Kind { get; }
		RuleSet Rules { get; }
	}

	public interface IMatchSetup : IMatchSettings
	{
		int Seed { get; }
		IBallPhysics Physics { get; }
		int MaxTurns { get; }
		float TimeScale { get; }
		Func<IInputSource> CreateInput { get; }
	}

	public interface IMatchRules
	{
		int PointWinsTo { get; }
		int GameWinsTo { get; }
		int SetWinsTo { get; }
		int ServesPerRotation { get; }
		int MinimumLead { get; }
		int TimeLimit { get; }
	}
}
