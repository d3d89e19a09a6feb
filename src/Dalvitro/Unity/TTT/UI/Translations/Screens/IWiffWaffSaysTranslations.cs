
/*
 * LocalText remarks for WiffWaffSays, keyed by event and outcome. Most events have one line each
 * for Bronze, Silver and Gold; League and Tournament have two numbered variants per medal, and
 * Throwdown has three each for the winner and the loser.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens 
{
    ///<summary>Maps to (I18N/WiffWaffSays)</summary>
    public interface IWiffWaffSaysTranslations 
    {
        LocalText AccuracyZones_Bronze { get; }
        LocalText AccuracyZones_Gold { get; }
        LocalText AccuracyZones_Silver { get; }
        LocalText HalfTable_Bronze { get; }
        LocalText HalfTable_Gold { get; }
        LocalText HalfTable_Silver { get; }
        /// <summary>
        /// League lines are numbered 00 and 01 for each medal, so a caller picking a variant has
        /// exactly two per medal here.
        /// </summary>
        LocalText League_Bronze_00 { get; }
        LocalText League_Bronze_01 { get; }
        LocalText League_Gold_00 { get; }
        LocalText League_Gold_01 { get; }
        LocalText League_Silver_00 { get; }
        LocalText League_Silver_01 { get; }
        LocalText LittleHouse_Bronze { get; }
        LocalText LittleHouse_Gold { get; }
        LocalText LittleHouse_Silver { get; }
        LocalText MostReturns_Bronze { get; }
        LocalText MostReturns_Gold { get; }
        LocalText MostReturns_Silver { get; }
        LocalText Skittles_Bronze { get; }
        LocalText Skittles_Gold { get; }
        LocalText Skittles_Silver { get; }
        LocalText SpecialEvent_Bronze { get; }
        LocalText SpecialEvent_Gold { get; }
        LocalText SpecialEvent_Silver { get; }
        LocalText Squares_Bronze { get; }
        LocalText Squares_Gold { get; }
        LocalText Squares_Silver { get; }
        /// <summary>
        /// Throwdown is split by Winner and Loser rather than by medal, with three variants, 00 to
        /// 02, for each side.
        /// </summary>
        LocalText Throwdown_Loser_00 { get; }
        LocalText Throwdown_Loser_01 { get; }
        LocalText Throwdown_Loser_02 { get; }
        LocalText Throwdown_Winner_00 { get; }
        LocalText Throwdown_Winner_01 { get; }
        LocalText Throwdown_Winner_02 { get; }
        /// <summary>
        /// Tournament lists Gold, Silver and Bronze in that order, unlike the alphabetical order
        /// above; order has no effect on implementers.
        /// </summary>
        LocalText Tournament_Gold_00 { get; } 
        LocalText Tournament_Gold_01 { get; } 
        LocalText Tournament_Silver_00 { get; } 
        LocalText Tournament_Silver_01 { get; } 
        LocalText Tournament_Bronze_00 { get; } 
        LocalText Tournament_Bronze_01 { get; } 

    }
}
