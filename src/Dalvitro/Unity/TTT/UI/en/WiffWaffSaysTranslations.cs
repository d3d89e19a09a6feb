/*
 * Maps each WiffWaffSays message to its English Text entry, with one LocalText per property.
 * Mini-game and special event messages come in Gold, Silver and Bronze tiers. League and
 * Tournament messages have two numbered variants per tier, and Throwdown has three winner lines
 * and three loser lines. Every property builds a new LocalText on each read, so no instance is
 * cached or shared between calls.
 */
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.Translations;

namespace Dalvitro.Unity.TTT.UI.en
{
    public class WiffWaffSaysTranslations : IWiffWaffSaysTranslations
    {
        /// <summary>
        /// Each block lists Gold, Silver, then Bronze, and each property name matches its Text key
        /// without the WiffWaffSays_ prefix. For example, AccuracyZones_Gold reads
        /// WiffWaffSays_AccuracyZones_Gold.
        /// </summary>
        public LocalText AccuracyZones_Gold => new LocalText(Text.WiffWaffSays_AccuracyZones_Gold);
        public LocalText AccuracyZones_Silver => new LocalText(Text.WiffWaffSays_AccuracyZones_Silver);
        public LocalText AccuracyZones_Bronze => new LocalText(Text.WiffWaffSays_AccuracyZones_Bronze);
        public LocalText HalfTable_Gold => new LocalText(Text.WiffWaffSays_HalfTable_Gold);
        public LocalText HalfTable_Silver => new LocalText(Text.WiffWaffSays_HalfTable_Silver);
        public LocalText HalfTable_Bronze => new LocalText(Text.WiffWaffSays_HalfTable_Bronze);
        /// <summary>
        /// LittleHouse follows the same three-tier pattern; a new tier needs a matching Text entry,
        /// because each property reads its key directly.
        /// </summary>
        public LocalText LittleHouse_Gold => new LocalText(Text.WiffWaffSays_LittleHouse_Gold);
        public LocalText LittleHouse_Silver => new LocalText(Text.WiffWaffSays_LittleHouse_Silver);
        public LocalText LittleHouse_Bronze => new LocalText(Text.WiffWaffSays_LittleHouse_Bronze);
        public LocalText MostReturns_Gold => new LocalText(Text.WiffWaffSays_MostReturns_Gold);
        public LocalText MostReturns_Silver => new LocalText(Text.WiffWaffSays_MostReturns_Silver);
        public LocalText MostReturns_Bronze => new LocalText(Text.WiffWaffSays_MostReturns_Bronze);
        /// <summary>
        /// Skittles keeps the Gold, Silver, Bronze order used by every mini-game block above.
        /// </summary>
        public LocalText Skittles_Gold => new LocalText(Text.WiffWaffSays_Skittles_Gold);
        public LocalText Skittles_Silver => new LocalText(Text.WiffWaffSays_Skittles_Silver);
        public LocalText Skittles_Bronze => new LocalText(Text.WiffWaffSays_Skittles_Bronze);
        /// <summary>
        /// SpecialEvent uses the same three medal tiers as the mini-games, not the numbered
        /// variants used below.
        /// </summary>
        public LocalText SpecialEvent_Gold => new LocalText(Text.WiffWaffSays_SpecialEvent_Gold);
        public LocalText SpecialEvent_Silver => new LocalText(Text.WiffWaffSays_SpecialEvent_Silver);
        public LocalText SpecialEvent_Bronze => new LocalText(Text.WiffWaffSays_SpecialEvent_Bronze);
        public LocalText Squares_Gold => new LocalText(Text.WiffWaffSays_Squares_Gold);
        public LocalText Squares_Silver => new LocalText(Text.WiffWaffSays_Squares_Silver);
        public LocalText Squares_Bronze => new LocalText(Text.WiffWaffSays_Squares_Bronze);
        /// <summary>
        /// League variants are numbered from 00 with two per tier, so Gold has 00 and 01, and the
        /// same holds for Silver and Bronze.
        /// </summary>
        public LocalText League_Gold_00 => new LocalText(Text.WiffWaffSays_League_Gold_00);
        public LocalText League_Gold_01 => new LocalText(Text.WiffWaffSays_League_Gold_01);
        public LocalText League_Silver_00 => new LocalText(Text.WiffWaffSays_League_Silver_00);
        public LocalText League_Silver_01 => new LocalText(Text.WiffWaffSays_League_Silver_01);
        public LocalText League_Bronze_00 => new LocalText(Text.WiffWaffSays_League_Bronze_00);
        public LocalText League_Bronze_01 => new LocalText(Text.WiffWaffSays_League_Bronze_01);
        /// <summary>
        /// Throwdown is split by outcome rather than by medal: three winner lines numbered 00 to
        /// 02, followed by three loser lines with the same numbering.
        /// </summary>
        public LocalText Throwdown_Winner_00 => new LocalText(Text.WiffWaffSays_Throwdown_Winner_00);
        public LocalText Throwdown_Winner_01 => new LocalText(Text.WiffWaffSays_Throwdown_Winner_01);
        public LocalText Throwdown_Winner_02 => new LocalText(Text.WiffWaffSays_Throwdown_Winner_02);
        public LocalText Throwdown_Loser_00 => new LocalText(Text.WiffWaffSays_Throwdown_Loser_00);
        public LocalText Throwdown_Loser_01 => new LocalText(Text.WiffWaffSays_Throwdown_Loser_01);
        public LocalText Throwdown_Loser_02 => new LocalText(Text.WiffWaffSays_Throwdown_Loser_02);
        /// <summary>
        /// Tournament mirrors League, with two numbered variants, 00 and 01, for each medal tier.
        /// </summary>
        public LocalText Tournament_Gold_00 => new LocalText(Text.WiffWaffSays_Tournament_Gold_00);
        public LocalText Tournament_Gold_01 => new LocalText(Text.WiffWaffSays_Tournament_Gold_01);
        public LocalText Tournament_Silver_00 => new LocalText(Text.WiffWaffSays_Tournament_Silver_00);
        public LocalText Tournament_Silver_01 => new LocalText(Text.WiffWaffSays_Tournament_Silver_01);
        public LocalText Tournament_Bronze_00 => new LocalText(Text.WiffWaffSays_Tournament_Bronze_00);
        public LocalText Tournament_Bronze_01 => new LocalText(Text.WiffWaffSays_Tournament_Bronze_01);
    }
}
