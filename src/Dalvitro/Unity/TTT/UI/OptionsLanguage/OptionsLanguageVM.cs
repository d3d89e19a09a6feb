/*
 * Builds the view models for the language screen: one FlagVM for each of twelve languages, in a
 * fixed order taken from the language repository. The flag whose Lang equals the profile's current
 * language is enabled, and all the others stay disabled. The grid size here is what the view uses
 * to lay out and index the list. SelectedFlagVM and SelectedLanguage record the language in use
 * when the screen opens and do not change afterwards. FlagVM holds only display state (Alpha and
 * ShowOutline), which SetEnable and SetDisable toggle.
 */
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.TTT.Models;
using static Dalvitro.Unity.TTT.Data.Settings;

namespace Dalvitro.Unity.TTT.UI.OptionsLanguage
{
    public class OptionsLanguageVM
    {
        public OptionsLanguageVM()
        {
            // 3 rows × 4 columns gives 12 slots, matching the 12 languages GetLanguages returns.
            // The view reads exactly FlagRows × ColumnsPerRow models, so these numbers must not
            // exceed the list length.
            FlagRows = 3;
            ColumnsPerRow = 4;
            SelectedLanguage = Data.Settings.Profile.Language;
            var languages = GetLanguages();
            FlagVM = new List<FlagVM>();
            foreach (var language in languages)
            {
                FlagVM.Add(new FlagVM(language.Country, language.Culture, language.Flag));
            }
            // SingleOrDefault yields null when no flag matches the profile language, leaving every
            // flag disabled. It throws if two flags share that Lang.
            var toSelectVM = FlagVM.SingleOrDefault(flagVM => flagVM.Lang == SelectedLanguage);
            toSelectVM?.SetEnable();
            SelectedFlagVM = toSelectVM;
        }

        public int ColumnsPerRow { get; private set; }

        public int FlagRows { get; private set; }

        public List<FlagVM> FlagVM { get; private set; }

        public FlagVM SelectedFlagVM { get; private set; }

        public string SelectedLanguage { get; private set; }

        private static IEnumerable<Language> GetLanguages()
        {
            var languages = SL.Get<ILanguageRepo>();
            // The array order fixes the grid positions, filled row by row: English is top left,
            // and ChineseSimplified is the last slot at bottom right.
            return new[]
            {
                languages.English,
                languages.French,
                languages.German,
                languages.Italian,
                languages.BrazilianPortuguese,
                languages.Russian,
                languages.Spanish,
                languages.Turkish,
                languages.Japanese,
                languages.Korean,
                languages.ChineseTraditional,
                languages.ChineseSimplified
            };
        }
    }

    public class FlagVM
    {
        public FlagVM(string lang, string culture, ushort flag)
        {
            Lang = lang;
            Culture = culture;
            Flag = flag;
            IsClickable = true;
            LanguageInfo = GetLanguageInfo(lang);
            // Every new flag starts dimmed (alpha 0.5) with no outline until SetEnable is called.
            SetDisable();
        }

        public float Alpha { get; set; }

        public string Culture { get; private set; }

        public ushort Flag { get; private set; }

        public bool IsClickable { get; set; }

        public string Lang { get; private set; }

        public Sprite? LanguageInfo { get; private set; }

        public bool ShowOutline { get; private set; }

        public void SetDisable()
        {
            Alpha = 0.5F;
            ShowOutline = false;
        }

        public void SetEnable()
        {
            Alpha = 1.0F;
            ShowOutline = true;
        }

        private Sprite? GetLanguageInfo(string lang)
        {
            // The comparison is exact and case-sensitive; every other code gets null and no extra
            // sprite.
            if (lang == "zhcn")
            {
                return UI.Atlases.FlagExtras.Simplified;
            }
            if (lang == "zhtw")
            {
                return UI.Atlases.FlagExtras.Traditional;
            }
            return null;
        }
    }
}
