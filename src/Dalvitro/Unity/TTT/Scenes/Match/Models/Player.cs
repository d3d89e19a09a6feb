/*
 * Base for match players: stores the names, country, sex and per-match data shared by human and
 * computer players.
 */
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models
{
    public abstract class Player : IPlayer
    {
        /// <summary>
        /// Without match data, a new PlayerMatchData is created.
        /// </summary>
        protected Player(string fullName, string longName, string firstName, int country, Sex sex) : this(fullName, longName, firstName, country, sex, new PlayerMatchData()) { }

        protected Player(string fullName, string longName, string firstName, int country, Sex sex, PlayerMatchData data)
        {
            FullName = fullName;
            LongName = longName;
            FirstName = firstName;
            Country = country;
            Sex = sex;
            MatchData = data;
        }

        /// <summary>
        /// Only MatchData can be replaced after construction; the other values are fixed.
        /// </summary>
        public PlayerMatchData MatchData { get; set; }
        public int Country { get; private set; }
        public string FullName { get; private set; }
        public string LongName { get; private set; }
        public string FirstName { get; private set; }
        public Sex Sex { get; private set; }

        public override string ToString()
        {
            return $"FullName: {FullName}";
        }
    }
}
