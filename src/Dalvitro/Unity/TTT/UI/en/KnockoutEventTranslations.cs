/*
 * Supplies English knockout-event result strings through IKnockoutEventTranslations, using
 * stateless getters.
 */
namespace Dalvitro.Unity.TTT.UI.en
{
    using Dalvitro.Unity.TTT.Translations;
    using Dalvitro.Unity.TTT.UI.Translations;
    using Dalvitro.Unity.TTT.UI.Translations.Screens;

    public class KnockoutEventTranslations : IKnockoutEventTranslations
    {
        /// <summary>
        /// FirstPlace reads the general _1st_Place key, while the other three getters read keys
        /// prefixed KnockoutEvent_.
        /// </summary>
        public LocalText FirstPlace { get { return Text._1st_Place; } }

        public LocalText FirstRoundExit { get { return Text.KnockoutEvent_FirstRoundExit; } }

        public LocalText SecondRoundExit { get { return Text.KnockoutEvent_SecondRoundExit; } }

        public LocalText TournamentPoint { get { return Text.KnockoutEvent_TournamentPoint; } }
    }
}
