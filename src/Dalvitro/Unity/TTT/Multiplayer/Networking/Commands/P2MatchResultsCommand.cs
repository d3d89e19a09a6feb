/*
 * Sends a player's end-of-match figures as a fixed-order payload: two bonuses, a level bonus
 * percentage, prestige before the match, an optional skin id and a lucky-dip range. OnDoSerialise
 * writes the fields and OnDeserialise reads them in the same sequence. Both directions pass the
 * skin id through Capabilities.LimitSkinId, so a received id is limited even if the sender did not
 * limit it. A missing skin travels as the NoSkinId sentinel, and a missing range travels as two
 * zeros.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Domain;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands {
    public class P2MatchResultsCommand : AcknowledgableCommand {
        /// <summary>
        /// Written in place of a null SkinId and passed to GetNullableUInt16 when reading, so 65535
        /// on the wire stands for "no skin" rather than a real id.
        /// </summary>
        private const ushort NoSkinId = 65535;

        public P2MatchResultsCommand(byte goodSportBonus, float levelBonusPercentage,
            uint prestigeBeforeMatch, LuckyDipRange luckyDipRange, ushort? skinId, byte winnerBonus) {
            GoodSportBonus = goodSportBonus;
            LevelBonusPercentage = levelBonusPercentage;
            PrestigeBeforeMatch = prestigeBeforeMatch;
            LuckyDipRange = luckyDipRange;
            SkinId = skinId;
            WinnerBonus = winnerBonus;
        }

        public P2MatchResultsCommand(byte[] bytes) : base(bytes) { }

        /// <summary>
        /// The reading order must match OnDoSerialise exactly: byte, float, uint, ushort, byte,
        /// then two uints. A range that was null when sent arrives as LuckyDipRange(0, 0), not as
        /// null.
        /// </summary>
        protected override void OnDeserialise(Deserialiser d) {
            GoodSportBonus = d.GetByte();
            LevelBonusPercentage = d.GetSingle();
            PrestigeBeforeMatch = d.GetUInt32();
            SkinId = d.GetNullableUInt16(NoSkinId);
            WinnerBonus = d.GetByte();
            LuckyDipRange = new LuckyDipRange(d.GetUInt32(), d.GetUInt32());
            SanitizeIncomingData();
        }

        protected override void OnDoSerialise(ISerialiser serialiser) {
            var skinId = !SkinId.HasValue ? NoSkinId : Capabilities.LimitSkinId(SkinId.Value);
            serialiser.Add(GoodSportBonus).Add(LevelBonusPercentage).Add(PrestigeBeforeMatch).Add(skinId)
                .Add(WinnerBonus);
            // A null range is still written as Min 0 and Max 0, so the reader can always read two
            // uints after WinnerBonus.
            if (LuckyDipRange == null) {
                serialiser.Add(0u);
                serialiser.Add(0u);
                return;
            }
            serialiser.Add(LuckyDipRange.Min);
            serialiser.Add(LuckyDipRange.Max);
        }

        public const byte IntroducingCode = Codes.P2MatchResultsCommand;
        public override byte Code {
            get { return Codes.P2MatchResultsCommand; }
        }

        public byte GoodSportBonus { get; private set; }

        public float LevelBonusPercentage { get; private set; }

        public LuckyDipRange LuckyDipRange { get; private set; }

        public uint PrestigeBeforeMatch { get; private set; }

        public ushort? SkinId { get; private set; }

        public byte WinnerBonus { get; private set; }

        public override string ToString() {
            return "P2MatchResultsCommand:\r\n    GoodSportBonus:       {0}\r\n    LevelBonusPercentage: {1}\r\n    LuckyDipRange:        {2}\r\n    PrestigeBeforeMatch:  {3}\r\n    SkinId:               {4}\r\n    WinnerBonus:          {5}"
                .Fill(
                    GoodSportBonus,
                    LevelBonusPercentage,
                    LuckyDipRange == null ? "null " : "[{0},{1}]".Fill(LuckyDipRange.Min, LuckyDipRange.Max),
                    PrestigeBeforeMatch,
                    SkinId,
                    WinnerBonus);
        }

        private void SanitizeIncomingData() {
            if (!SkinId.HasValue) return;
            SkinId = Capabilities.LimitSkinId(SkinId.Value);
        }
    }
}
