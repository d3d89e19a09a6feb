/*
 * Derives the rate-us dialog's layout from whether the never option is offered. It also picks the
 * title template from the length of the player's profile name.
 */
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.RateUs
{
    public class RateUsVM
    {
        private readonly IRateUsTranslation translation;

        public RateUsVM(IRateUsTranslation translation, bool displayNever)
        {
            this.translation = translation;
            // With displayNever true the source is "Scheduled", the target Y is 76 and a never
            // panel is shown. Otherwise the source is "Direct" and the target Y is 120.
            Source = displayNever ? "Scheduled" : "Direct";
            TargetY = (PY)(displayNever ? 76 : 120);
            HasNeverPanel = displayNever;
        }

        public bool HasNeverPanel { get; private set; }

        public string Source { get; private set; }

        public PY TargetY { get; private set; }

        public string TitleMessage()
        {
            var name = Data.Settings.Profile.Name;
            // Names longer than 7 characters use the short template, so "Alexandra" (9) gets
            // TitleShortMessage and "Sam" gets TitleLongMessage.
            return name.Length > 7 ? translation.TitleShortMessage.Text.Fill(name) : translation.TitleLongMessage.Text.Fill(name);
        }
    }
}
