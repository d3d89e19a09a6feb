/*
 * Fixed integer ids for 32 players, numbered 0 to 31 with no gaps. Each constant's two-digit
 * suffix repeats its value, so the id can be read from the name. Because they are const, the
 * values are copied into calling code at compile time, so renumbering needs every user rebuilt.
 */
namespace Dalvitro.Unity.TTT.Models
{
    public static class PlayerIds
    {
        /// <summary>
        /// Ids start at zero and run without gaps, so they can serve directly as zero-based
        /// indices.
        /// </summary>
        public const int GabbyThompson_00 = 0;
        public const int FilipKopecky_01 = 1;
        public const int ArloKirk_02 = 2;
        public const int TeresaHernandez_03 = 3;
        public const int MaxineSmalec_04 = 4;
        public const int ArjunChaudhary_05 = 5;
        public const int IsabellaVillalba_06 = 6;
        public const int AdrianoMancini_07 = 7;
        public const int MarkoMaric_08 = 8;
        public const int ThiagoVasquez_09 = 9;
        public const int JuanBautista_10 = 10;
        public const int YegorWillems_11 = 11;
        public const int NiklasHalvorsen_12 = 12;
        public const int OmriBrecher_13 = 13;
        public const int JiamingTeoh_14 = 14;
        public const int DilysMorgan_15 = 15;
        public const int TobiasMueller_16 = 16;
        public const int LarsBengtsson_17 = 17;
        public const int LachlanTaylor_18 = 18;
        public const int AmberleyCoeur_19 = 19;
        public const int CihanDemir_20 = 20;
        public const int AfonsoFerreira_21 = 21;
        public const int VasileiosPetridis_22 = 22;
        public const int EthanJackson_23 = 23;
        public const int AlessandroRamos_24 = 24;
        public const int MikkelKristensen_25 = 25;
        public const int ArtyomVasilyev_26 = 26;
        public const int LukasSchulz_27 = 27;
        public const int WarwickHart_28 = 28;
        public const int ShibataItsuki_29 = 29;
        public const int YoonSooJin_30 = 30;
        /// <summary>
        /// The highest id; a new entry would take 32 with a matching suffix.
        /// </summary>
        public const int KaoJianjun_31 = 31;
   }
}
