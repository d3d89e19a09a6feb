/*
 * Supplies English strings for the event sheet widget through IEventSheetTranslations. Each
 * property builds a new LocalText from one Text entry on every read, and no state is kept. The
 * entries mix EventSheet_ prefixed names with others such as armed_with and quick_tips.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class EventSheetTranslations : IEventSheetTranslations
	{
		/// <summary>
		/// LocalText is written with its full namespace on each line, which fixes the type to the
		/// one in UI.Translations regardless of what the using directives bring in. New properties
		/// here should keep that form.
		/// </summary>
		public Dalvitro.Unity.TTT.UI.Translations.LocalText ArmedWith { get { return new Dalvitro.Unity.TTT.UI.Translations.LocalText(Text.armed_with); } }
		public Dalvitro.Unity.TTT.UI.Translations.LocalText BestOf { get { return new Dalvitro.Unity.TTT.UI.Translations.LocalText(Text.best_of_PH); } }
		public Dalvitro.Unity.TTT.UI.Translations.LocalText InAFirstToMatch { get { return new Dalvitro.Unity.TTT.UI.Translations.LocalText(Text.EventSheet_InAFirstToMatch); } }
		public Dalvitro.Unity.TTT.UI.Translations.LocalText Next { get { return new Dalvitro.Unity.TTT.UI.Translations.LocalText(Text.EventSheet_Next); } }
		public Dalvitro.Unity.TTT.UI.Translations.LocalText P1VsP2GoodLuck { get { return new Dalvitro.Unity.TTT.UI.Translations.LocalText(Text.EventSheet_P1VsP2GoodLuck); } }
		public Dalvitro.Unity.TTT.UI.Translations.LocalText QuickTips { get { return new Dalvitro.Unity.TTT.UI.Translations.LocalText(Text.quick_tips); } }
		public Dalvitro.Unity.TTT.UI.Translations.LocalText SingleSet { get { return new Dalvitro.Unity.TTT.UI.Translations.LocalText(Text.single_set); } }
		/// <summary>
		/// Skill and Stamina are the only properties here that read entries with a _CN suffix; the
		/// names are used as they stand in Text.
		/// </summary>
		public Dalvitro.Unity.TTT.UI.Translations.LocalText Skill { get { return new Dalvitro.Unity.TTT.UI.Translations.LocalText(Text.skill_CN); } }
		public Dalvitro.Unity.TTT.UI.Translations.LocalText Stamina { get { return new Dalvitro.Unity.TTT.UI.Translations.LocalText(Text.stamina_CN); } }
		public Dalvitro.Unity.TTT.UI.Translations.LocalText Title { get { return new Dalvitro.Unity.TTT.UI.Translations.LocalText(Text.EventSheet_Title); } }
	}
}
