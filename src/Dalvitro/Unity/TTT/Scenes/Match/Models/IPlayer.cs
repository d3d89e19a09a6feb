/*
 * Player identity: a country code as an int, long, full and first names, sex and match data.
 */
using Dalvitro.Unity.TTT.Models;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models
{
	public interface IPlayer
	{
		int Country { get; }

		string LongName { get; }

		string FullName { get; }

		string FirstName { get; }

		Sex Sex { get; }
		
		PlayerMatchData MatchData { get; }
	}
}
