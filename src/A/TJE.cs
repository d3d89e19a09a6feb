/*
 * Message with type code 37 carrying the match results named in ToString: two bonus bytes, a level
 * bonus percentage, prestige before the match, an optional skin id and a lucky dip range. IE and
 * HE fix the field order on the wire, and that order differs from the constructor's parameter
 * order, so the two methods must change together. Skin ids pass through YBE.GB both when written
 * and after being read.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;

    public sealed class TJE : QGE
    {
        private byte goodSportBonus;
        private float levelBonusPercentage;
        private GX luckyDipRange;
        private uint prestigeBeforeMatch;
        /// <summary>
        /// Null means no skin; on the wire that is written as 0xffff.
        /// </summary>
        private ushort? skinId;
        private byte winnerBonus;

        public TJE(byte goodSportBonus, float levelBonusPercentage, uint prestigeBeforeMatch, GX luckyDipRange, ushort? skinId, byte winnerBonus)
        {
            this.SetGoodSportBonus(goodSportBonus);
            this.SetLevelBonusPercentage(levelBonusPercentage);
            this.SetPrestigeBeforeMatch(prestigeBeforeMatch);
            this.SetLuckyDipRange(luckyDipRange);
            this.SetSkinId(skinId);
            this.SetWinnerBonus(winnerBonus);
        }

        public TJE(byte[] data) : base(data)
        {
        }

        public override byte RD
        {
            get
            {
                return 37;
            }
        }

        public byte get_LF()
        {
            return this.goodSportBonus;
        }

        public float get_MF()
        {
            return this.levelBonusPercentage;
        }

        public GX get_NF()
        {
            return this.luckyDipRange;
        }

        public uint get_OF()
        {
            return this.prestigeBeforeMatch;
        }

        public ushort? get_PF()
        {
            return this.skinId;
        }

        public byte get_QF()
        {
            return this.winnerBonus;
        }

        protected override void HE(NLE reader)
        {
            this.SetGoodSportBonus(reader.EB());
            this.SetLevelBonusPercentage(reader.JB());
            this.SetPrestigeBeforeMatch(reader.MB());
            // Read order matches IE exactly: byte, float, uint, skin id with 0xffff given to OB,
            // byte, then the two range uints.
            this.SetSkinId(reader.OB(0xffff));
            this.SetWinnerBonus(reader.EB());
            // A GX is always built here, so a range written as null comes back as a range of two
            // zeros, not as null.
            this.SetLuckyDipRange(new GX(reader.MB(), reader.MB()));
            // Runs last, once the raw skin id has been read, and applies the same YBE.GB call that
            // IE uses before writing.
            this.DecodeSkinId();
        }

        protected override void IE(KME writer)
        {
            // A missing skin id becomes 0xffff; a present one, for example 12, is written as
            // YBE.GB(12) rather than as 12 itself.
            ushort encodedSkinId = this.get_PF().HasValue ? YBE.GB(this.get_PF().Value) : (ushort) 0xffff;
            writer.CB(this.get_LF()).CB(this.get_MF()).CB(this.get_OF()).CB(encodedSkinId).CB(this.get_QF());
            // A null range still takes two uint slots, both zero, so the reader's layout stays the
            // same either way.
            if (this.get_NF() == null)
            {
                writer.CB(0u);
                writer.CB(0u);
            }
            else
            {
                // DB is written before CB, and HE passes the two values to the GX constructor in
                // that same order.
                writer.CB(this.get_NF().DB);
                writer.CB(this.get_NF().CB);
            }
        }

        private void DecodeSkinId()
        {
            if (this.get_PF().HasValue)
            {
                this.SetSkinId(YBE.GB(this.get_PF().Value));
            }
        }

        private void SetGoodSportBonus(byte value)
        {
            this.goodSportBonus = value;
        }

        private void SetLevelBonusPercentage(float value)
        {
            this.levelBonusPercentage = value;
        }

        private void SetLuckyDipRange(GX value)
        {
            this.luckyDipRange = value;
        }

        private void SetPrestigeBeforeMatch(uint value)
        {
            this.prestigeBeforeMatch = value;
        }

        private void SetSkinId(ushort? value)
        {
            this.skinId = value;
        }

        private void SetWinnerBonus(byte value)
        {
            this.winnerBonus = value;
        }

        public override string ToString()
        {
            string format = "P2MatchResultsCommand:\r\n    GoodSportBonus:       {0}\r\n    LevelBonusPercentage: {1}\r\n    LuckyDipRange:        {2}\r\n    PrestigeBeforeMatch:  {3}\r\n    SkinId:               {4}\r\n    WinnerBonus:          {5}";
            object[] values = new object[6];
            values[0] = this.get_LF();
            values[1] = this.get_MF();
            string range;
            if (this.get_NF() != null)
            {
                object[] bounds = new object[] { this.get_NF().DB, this.get_NF().CB };
                range = JK.BB("[{0},{1}]", bounds);
            }
            else
            {
                // A null range prints as the word null instead of the bracketed pair.
                range = "null ";
            }
            values[2] = range;
            values[3] = this.get_OF();
            values[4] = this.get_PF();
            values[5] = this.get_QF();
            return JK.BB(format, values);
        }
    }
}
