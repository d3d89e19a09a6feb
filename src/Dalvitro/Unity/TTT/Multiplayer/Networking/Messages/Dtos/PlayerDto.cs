/*
 * Describes a player to the peer: name, flag, best bat, reputation, prestige, player card, bat
 * skin and career level. CreateForPlayer1 fills one from the local Settings career and profile.
 * Serialise writes the fields in a fixed order, and the Deserialiser constructor reads them back
 * in that order. Both directions pass the skin id through Capabilities.LimitSkinId.
 */
using Dalvitro.Unity.Design;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Lanrimex.Core.Extensions;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Messages.Dtos {
    public class PlayerDto : IByteSerialisable {
        public static PlayerDto CreateForPlayer1() {
            // profile.Skin is passed in as the bat skin id, and career.Reputation is cast to uint
            // for the wire.
            var career = Settings.Career;
            var profile = Settings.Profile;
            var bestBatId = career.Bats.BestUnlockedBat;
            var flag = profile.Flag;
            var name = profile.Name;
            var prestige = profile.Prestige;
            var reputation = career.Reputation;
            var playerCard = career.PlayerCard;
            var garment = profile.Skin;
            var level = career.CurrentLevel;
            return new PlayerDto(bestBatId, flag, name, (uint) reputation, prestige, playerCard, garment, level);
        }

        [PublicAPI]
        public PlayerDto(byte bestBatId, ushort flagId, string name, uint reputation, uint prestige,
            PlayerCards playerCard, ushort batSkinId, CareerLevel careerLevel) {
            BestBatId = bestBatId;
            FlagId = flagId;
            Name = name;
            Reputation = reputation;
            Prestige = prestige;
            PlayerCard = playerCard;
            BatSkinId = batSkinId;
            CareerLevel = careerLevel;
        }

        /// <summary>
        /// Reads in the same order Serialise writes: byte, ushort, string, uint, uint, byte,
        /// ushort, byte. PlayerCard and CareerLevel are cast straight from a byte, so any value
        /// from 0 to 255 is accepted without a range check.
        /// </summary>
        public PlayerDto(Deserialiser d) {
            BestBatId = d.GetByte();
            FlagId = d.GetUInt16();
            Name = d.GetString();
            Reputation = d.GetUInt32();
            Prestige = d.GetUInt32();
            PlayerCard = (PlayerCards) d.GetByte();
            BatSkinId = d.GetUInt16();
            CareerLevel = (CareerLevel) d.GetByte();

            // A received skin id is limited the same way as an outgoing one, so it is limited even
            // when the sender did not limit it.
            BatSkinId = Capabilities.LimitSkinId(BatSkinId);
        }

        public ushort BatSkinId { get; private set; }

        public byte BestBatId { get; private set; }

        public CareerLevel CareerLevel { get; private set; }

        public ushort FlagId { get; private set; }

        public string Name { get; private set; }

        public PlayerCards PlayerCard { get; private set; }

        public uint Prestige { get; private set; }

        public uint Reputation { get; private set; }

        public byte[] Serialise() {
            // Outgoing skin ids above the peer's maximum are sent as 0 rather than as their real
            // value.
            var batSkinId = Capabilities.LimitSkinId(BatSkinId);
            return Serialiser
                .Add(BestBatId)
                .Add(FlagId)
                .Add(Name)
                .Add(Reputation)
                .Add(Prestige)
                .Add((byte) PlayerCard)
                .Add(batSkinId)
                .Add((byte) CareerLevel);
        }

        public override string ToString() {
            return "[Name:{0}]".Fill(Name);
        }
    }
}
