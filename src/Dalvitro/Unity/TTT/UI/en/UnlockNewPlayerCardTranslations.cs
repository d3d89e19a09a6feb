/*
 * English strings for the player-card unlock screen: a shared Continue label and a title picked by
 * card number.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en
{
    public class UnlockNewPlayerCardTranslations : IUnlockNewPlayerCardTranslations
    {
        #region Public Properties

        public LocalText ContinueText => new LocalText(Text._continue);

        #endregion

        #region Public Methods and Operators

        public LocalText GetTitle(int currentPlayerCard)
        {
            // Card 4 gives World_Champion with 70, and card 5 gives King_Pong with 80. Any other
            // value, including 0 or a negative number, falls to Level_Unlocked with 70.
            switch (currentPlayerCard)
            {
                case 4:
                    return new LocalText(Text.World_Champion, 70);
                case 5:
                    return new LocalText(Text.King_Pong, 80);
                default:
                    return new LocalText(Text.Level_Unlocked, 70);
            }
        }

        #endregion
    }
}
