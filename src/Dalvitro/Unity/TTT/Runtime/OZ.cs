/*
 * Factory for views: it exposes Multiplayer and TempWidgets, and each Create method builds one
 * view from player data and Action callbacks, returning that view's own interface type.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface OZ {
        PZ Multiplayer { get; }
        QZ TempWidgets { get; }

        EW CreateAwardPlayerCard(UW player, Action onClose);
        FW CreateBatSkinSelector(UW player, ushort currentPlayerSkinId, Action onClosed);
        HW CreateLessons(Action onClosed, Action<XW> onTutorialSelected);
        /// <summary>
        /// Takes three separate callbacks, for quit, restart and resume.
        /// </summary>
        JZ CreatePause(CWB eventDescription, bool displayRestart, UW player, Action requestQuit, Action requestRestart, Action requestResume);
        KW CreatePointOfSale();
        LZ CreatePrestigeExplained(uint prestigePoints, Action onClosed);
        /// <summary>
        /// playerCard defaults to null and animateInCard to true, so callers without a KZ card can
        /// omit both.
        /// </summary>
        MZ CreateProfile(UW player, Action onClose, KZ playerCard = null, bool animateInCard = true);
        NZ CreateReputationExplained(uint reputation, Action onClosed);
        PW CreateSlowDown(UW player, KZ playerCard, SZB targetLevel, Action onClosed);
        NEF CreateTrophiesWon(int[] trophyIds, Action onClosed);
        QW CreateUnlockNewPlayerCard(UW player, KZ playerCard, Action onContinue);
    }
}
