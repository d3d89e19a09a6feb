/*
 * Wraps a player for the length of a match. Name, flag, prestige and skin pass through to the
 * underlying player. Match-only state is kept here: the bat, time-outs left, the warning card, and
 * links to this player's score card and results. The constructor registers the new object with its
 * results object, so each results object is bound to one match player.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models.Domain;

namespace Dalvitro.Unity.TTT.Models.Multiplayer
{
    public class MatchPlayer : IMatchPlayer
    {
        private readonly IPlayer player;
        public byte BatId { get; private set; }
        public ushort FlagCode { get { return this.player.FlagCode; } }
        public bool HasTimeOutsRemaining { get { return this.TimeOutsRemaining > 0; } }
        public string Name { get { return this.player.Name; } }
        public PlayerCards PlayerCard { get { return this.player.PlayerCard; } }
        public uint Prestige { get { return this.player.Prestige; } set { this.player.Prestige = value; } }
        public uint Reputation { get { return this.player.Reputation; } }
        public IMatchResultsPlayer Results { get; private set; }
        public IMatchScoreCardPlayer ScoreCard { get; private set; }
        public ushort SkinId { get { return this.player.SkinId; } set { this.player.SkinId = value; } }
        public byte TimeOutsRemaining { get; private set; }
        public Warnings Warning { get; protected set; }

        protected MatchPlayer(IPlayer player, IMatchScoreCardPlayer scoreCard,
            VersusMatchResultsPlayer results, byte initialTimeOuts, byte batId)
        {
            // The player must be stored before SetPlayer runs, because SetPlayer reads Prestige,
            // which reads through this field.
            this.player = player;
            results.SetPlayer(this);
            this.BatId = batId;
            this.ScoreCard = scoreCard;
            this.Results = results;
            this.TimeOutsRemaining = initialTimeOuts;
            this.Warning = Warnings.None;
        }

        public void CalledTimeOut()
        {
            // The byte is promoted to int, so at zero the difference is -1 before Floor(0) and the
            // byte cast are applied.
            this.TimeOutsRemaining = (byte) (this.TimeOutsRemaining - 1).Floor(0);
        }
    }
}
