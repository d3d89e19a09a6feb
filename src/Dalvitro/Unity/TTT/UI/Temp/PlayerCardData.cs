using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Models.Multiplayer;

namespace Dalvitro.Unity.TTT.UI.Temp
{
    /// <summary>
    /// Immutable snapshot of what a player card shows; every property is set once in the
    /// constructor and has a private setter.
    /// </summary>
    public class PlayerCardData
    {
        /// <summary>
        /// Warning defaults to None, so callers without warning data get a card with no warning.
        /// </summary>
        public PlayerCardData(string name, PlayerCards playerCard, byte batId, ushort flagCode, ushort skinId, uint prestige, uint reputation, Warnings warning = Warnings.None)
        {
            Name = name;
            PlayerCard = playerCard;
            BatId = batId;
            FlagCode = flagCode;
            SkinId = skinId;
            Prestige = prestige;
            Reputation = reputation;
            Warning = warning;

        }

        /// <summary>
        /// Single-player source: uses the player's best bat and never carries a warning, so Warning
        /// is always None here.
        /// </summary>
        public static PlayerCardData From(IPlayer p) {

            return new PlayerCardData(p.Name, p.PlayerCard, p.BestBatId, p.FlagCode, p.SkinId, p.Prestige, p.Reputation);
        }

        /// <summary>
        /// A non-null prestige overrides the player's own value; passing null keeps p.Prestige.
        /// </summary>
        public static PlayerCardData From(IMultiPlayer p, uint? prestige = null)
        {

            return new PlayerCardData(p.Name, p.PlayerCard, p.BatId, p.FlagCode, p.SkinId, prestige ?? p.Prestige, p.Reputation, p.Warning);
        }

        /// <summary>
        /// Get the bat id
        /// </summary>
        /// <value>The bat id</value>
        public byte BatId { get; private set; }

        /// <summary>
        /// Get the flag code
        /// </summary>
        /// <value>The flag code</value>
        public ushort FlagCode { get; private set; }

        /// <summary>
        /// Get the player name
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; private set; }

        /// <summary>
        /// Get the player card representing its in-game progression.
        /// </summary>
        /// <value>The player card".</value>
        public PlayerCards PlayerCard { get; private set; }

        /// <summary>
        /// Get the player prestige
        /// </summary>
        /// <value>The prestige</value>
        public uint Prestige { get; private set; }

        /// <summary>
        /// Get the player reputation.
        /// </summary>
        /// <value>The reputation.</value>
        public uint Reputation { get; private set; }

        /// <summary>
        /// Get the player skin id.
        /// </summary>
        /// <value>The player skinId.</value>
        public ushort SkinId { get; private set; }

        /// <summary>
        /// Get the player warning related (cheater or misbehave)
        /// </summary>
        /// <value>The warning</value>
        public Warnings Warning { get; private set; }
    
    }
}
