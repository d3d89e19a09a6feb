/*
 * Supplies English in-game notification strings through IInGameNotifications. The class holds no
 * state: each getter returns the Text entry named by the property name with an
 * InGameNotifications_ prefix, so Good07 reads Text.InGameNotifications_Good07. Numbered families
 * give several phrasings for one kind of moment, such as fourteen Good lines, seven Fantastic and
 * four BadServe.
 */
namespace Dalvitro.Unity.TTT.UI.en
{
    using Dalvitro.Unity.TTT.Translations;
    using Dalvitro.Unity.TTT.UI.Translations;
    using Dalvitro.Unity.TTT.UI.Translations.Screens;

    /// <summary>
    /// Because every getter is a plain read, a new variant needs both a Text entry and a property
    /// here that follows the same name-to-key pattern; a property pointing at the wrong key
    /// silently shows that key's text instead.
    /// </summary>
    public class InGameNotificationsTranslations : IInGameNotifications
    {
        /// <summary>
        /// Ace, Long, LostPoint and Placement each have a single variant, so the same line comes
        /// back every time for those moments.
        /// </summary>
        public LocalText Ace01 { get { return Text.InGameNotifications_Ace01; } }

        public LocalText BadServe01 { get { return Text.InGameNotifications_BadServe01; } }

        public LocalText BadServe02 { get { return Text.InGameNotifications_BadServe02; } }

        public LocalText BadServe03 { get { return Text.InGameNotifications_BadServe03; } }

        public LocalText BadServe04 { get { return Text.InGameNotifications_BadServe04; } }

        /// <summary>
        /// CpuAttackedBasicServe01 and 02 are the only lines here named for the CPU side.
        /// </summary>
        public LocalText CpuAttackedBasicServe01 { get { return Text.InGameNotifications_CpuAttackedBasicServe01; } }

        public LocalText CpuAttackedBasicServe02 { get { return Text.InGameNotifications_CpuAttackedBasicServe02; } }

        /// <summary>
        /// Fantastic runs from 01 to 07 and Good from 01 to 14, with no gaps in either numbering.
        /// </summary>
        public LocalText Fantastic01 { get { return Text.InGameNotifications_Fantastic01; } }

        public LocalText Fantastic02 { get { return Text.InGameNotifications_Fantastic02; } }

        public LocalText Fantastic03 { get { return Text.InGameNotifications_Fantastic03; } }

        public LocalText Fantastic04 { get { return Text.InGameNotifications_Fantastic04; } }

        public LocalText Fantastic05 { get { return Text.InGameNotifications_Fantastic05; } }

        public LocalText Fantastic06 { get { return Text.InGameNotifications_Fantastic06; } }

        public LocalText Fantastic07 { get { return Text.InGameNotifications_Fantastic07; } }

        public LocalText Good01 { get { return Text.InGameNotifications_Good01; } }

        public LocalText Good02 { get { return Text.InGameNotifications_Good02; } }

        public LocalText Good03 { get { return Text.InGameNotifications_Good03; } }

        public LocalText Good04 { get { return Text.InGameNotifications_Good04; } }

        public LocalText Good05 { get { return Text.InGameNotifications_Good05; } }

        public LocalText Good06 { get { return Text.InGameNotifications_Good06; } }

        public LocalText Good07 { get { return Text.InGameNotifications_Good07; } }

        public LocalText Good08 { get { return Text.InGameNotifications_Good08; } }

        public LocalText Good09 { get { return Text.InGameNotifications_Good09; } }

        public LocalText Good10 { get { return Text.InGameNotifications_Good10; } }

        public LocalText Good11 { get { return Text.InGameNotifications_Good11; } }

        public LocalText Good12 { get { return Text.InGameNotifications_Good12; } }

        public LocalText Good13 { get { return Text.InGameNotifications_Good13; } }

        public LocalText Good14 { get { return Text.InGameNotifications_Good14; } }

        /// <summary>
        /// Great has three variants, Great01 to Great03, kept apart from the SmashGreat family
        /// further down, which reads its own SmashGreat keys.
        /// </summary>
        public LocalText Great01 { get { return Text.InGameNotifications_Great01; } }

        public LocalText Great02 { get { return Text.InGameNotifications_Great02; } }

        public LocalText Great03 { get { return Text.InGameNotifications_Great03; } }

        public LocalText Long01 { get { return Text.InGameNotifications_Long01; } }

        /// <summary>
        /// Losing a point is split by cause: a long rally (five lines), the table edge (three) and
        /// the net (three), plus the single generic LostPoint01.
        /// </summary>
        public LocalText LostLongRally01 { get { return Text.InGameNotifications_LostLongRally01; } }

        public LocalText LostLongRally02 { get { return Text.InGameNotifications_LostLongRally02; } }

        public LocalText LostLongRally03 { get { return Text.InGameNotifications_LostLongRally03; } }

        public LocalText LostLongRally04 { get { return Text.InGameNotifications_LostLongRally04; } }

        public LocalText LostLongRally05 { get { return Text.InGameNotifications_LostLongRally05; } }

        public LocalText LostOnEdge01 { get { return Text.InGameNotifications_LostOnEdge01; } }

        public LocalText LostOnEdge02 { get { return Text.InGameNotifications_LostOnEdge02; } }

        public LocalText LostOnEdge03 { get { return Text.InGameNotifications_LostOnEdge03; } }

        public LocalText LostOnNet01 { get { return Text.InGameNotifications_LostOnNet01; } }

        public LocalText LostOnNet02 { get { return Text.InGameNotifications_LostOnNet02; } }

        public LocalText LostOnNet03 { get { return Text.InGameNotifications_LostOnNet03; } }

        public LocalText LostPoint01 { get { return Text.InGameNotifications_LostPoint01; } }

        /// <summary>
        /// MissedServe has two lines and BadServe four; they read separate keys, so changing one
        /// family leaves the other untouched.
        /// </summary>
        public LocalText MissedServe01 { get { return Text.InGameNotifications_MissedServe01; } }

        public LocalText MissedServe02 { get { return Text.InGameNotifications_MissedServe02; } }

        public LocalText Placement01 { get { return Text.InGameNotifications_Placement01; } }

        public LocalText SideSpin01 { get { return Text.InGameNotifications_SideSpin01; } }

        public LocalText SideSpin02 { get { return Text.InGameNotifications_SideSpin02; } }

        /// <summary>
        /// Smash feedback has its own two tiers, SmashGood with two lines and SmashGreat with
        /// three, rather than reusing Good or Great.
        /// </summary>
        public LocalText SmashGood01 { get { return Text.InGameNotifications_SmashGood01; } }

        public LocalText SmashGood02 { get { return Text.InGameNotifications_SmashGood02; } }

        public LocalText SmashGreat01 { get { return Text.InGameNotifications_SmashGreat01; } }

        public LocalText SmashGreat02 { get { return Text.InGameNotifications_SmashGreat02; } }

        public LocalText SmashGreat03 { get { return Text.InGameNotifications_SmashGreat03; } }

        /// <summary>
        /// Stamina has three lines and Volley, the last family, has two; the whole list is kept in
        /// alphabetical order.
        /// </summary>
        public LocalText Stamina01 { get { return Text.InGameNotifications_Stamina01; } }

        public LocalText Stamina02 { get { return Text.InGameNotifications_Stamina02; } }

        public LocalText Stamina03 { get { return Text.InGameNotifications_Stamina03; } }

        public LocalText Volley01 { get { return Text.InGameNotifications_Volley01; } }

        public LocalText Volley02 { get { return Text.InGameNotifications_Volley02; } }
    }
}
