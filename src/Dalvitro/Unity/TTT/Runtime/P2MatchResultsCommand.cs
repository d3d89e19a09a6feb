/*
 * Carries end-of-match reward values as command 37 and converts them to and from a payload.
 * ReadPayload and WritePayload must use the same field order: bonus byte, float percentage, uint
 * prestige, ushort skin id, winner byte, then the range's lower and upper bounds. A missing skin
 * id is written as ushort.MaxValue, and a missing range is written as two zeros.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class P2MatchResultsCommand : P2PayloadCommand
	{
		public P2MatchResultsCommand(byte goodSportBonus, float levelBonusPercentage, uint prestigeBeforeMatch, P2UIntRange luckyDipRange, ushort? skinId, byte winnerBonus)
		{
			GoodSportBonus = goodSportBonus;
			LevelBonusPercentage = levelBonusPercentage;
			PrestigeBeforeMatch = prestigeBeforeMatch;
			SkinId = skinId;
			WinnerBonus = winnerBonus;
			LuckyDipRange = luckyDipRange;
		}

		public P2MatchResultsCommand(byte[] bytes) : base(bytes)
		{
		}

		public override byte CommandId { get { return 37; } }

		public byte GoodSportBonus { get; private set; }

		public float LevelBonusPercentage { get; private set; }

		public P2UIntRange LuckyDipRange { get; private set; }

		public uint PrestigeBeforeMatch { get; private set; }

		public ushort? SkinId { get; private set; }

		public byte WinnerBonus { get; private set; }

		public override string ToString()
		{
			const string tpl = "P2MatchResultsCommand:\r\n    GoodSportBonus:       {0}\r\n    LevelBonusPercentage: {1}\r\n    LuckyDipRange:        {2}\r\n    PrestigeBeforeMatch:  {3}\r\n    SkinId:               {4}\r\n    WinnerBonus:          {5}";
			// A null range prints as "null " with a trailing space, and a range prints as
			// "[lower,upper]".
			return TextUtils.Format(tpl, GoodSportBonus, LevelBonusPercentage, LuckyDipRange != null ? TextUtils.Format("[{0},{1}]", LuckyDipRange.Lower, LuckyDipRange.Upper) : "null ", PrestigeBeforeMatch, SkinId, WinnerBonus);
		}

		protected override void ReadPayload(P2PayloadReader reader)
		{
			GoodSportBonus = reader.ReadByte();
			LevelBonusPercentage = reader.ReadFloat();
			PrestigeBeforeMatch = reader.ReadUInt();
			// The ushort.MaxValue argument matches the marker WritePayload writes when SkinId is
			// null.
			SkinId = reader.ReadUShort(ushort.MaxValue);
			WinnerBonus = reader.ReadByte();
			// A new range is always built here, so a range written as null reads back as [0,0],
			// not null.
			LuckyDipRange = new P2UIntRange(reader.ReadUInt(), reader.ReadUInt());
			NormalizeNulls();
		}

		protected override void WritePayload(P2PayloadWriter writer)
		{
			var skinId = SkinId.HasValue ? TTConvertor.CastUShort(SkinId.Value) : ushort.MaxValue;
			writer.Write(GoodSportBonus)
				.Write(LevelBonusPercentage)
				.Write(PrestigeBeforeMatch)
				.Write(skinId)
				.Write(WinnerBonus);
			if (LuckyDipRange == null)
			{
				writer.Write(0u);
				writer.Write(0u);
				return;
			}
			writer.Write(LuckyDipRange.Lower);
			writer.Write(LuckyDipRange.Upper);
		}

		private void NormalizeNulls()
		{
			var id = SkinId;
			if (!id.HasValue)
				return;

			SkinId = TTConvertor.CastUShort(id.Value);
		}
	}
}
