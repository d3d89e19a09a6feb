/*
 * Builds a fixed list of eight general quick tips from the translated tip texts when it is
 * constructed and hands that same list to every caller.
 */
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.Views;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;

namespace Dalvitro.Unity.TTT.UI.QuickTips
{
	public class QuickTipsRepo : IQuickTips
	{
		private readonly QuickTipEntry[] general;

		public QuickTipsRepo(IQuickTipsTranslations translations)
		{
			// Each entry pairs a float, a shared value of 23 and one translated tip text. The
			// floats fall from 1 to 0.4 in the order Tip0 to Tip7.
			general = new QuickTipEntry[]
			{
				new QuickTipEntry(1f, 23, translations.Tip0.Text, null),
				new QuickTipEntry(0.9f, 23, translations.Tip1.Text, null),
				new QuickTipEntry(0.9f, 23, translations.Tip2.Text, null),
				new QuickTipEntry(0.8f, 23, translations.Tip3.Text, null),
				new QuickTipEntry(0.8f, 23, translations.Tip4.Text, null),
				new QuickTipEntry(0.8f, 23, translations.Tip5.Text, null),
				new QuickTipEntry(0.6f, 23, translations.Tip6.Text, null),
				new QuickTipEntry(0.4f, 23, translations.Tip7.Text, null)
			};
		}

		public QuickTipEntry[] GetQuickTipEntries()
		{
			// Returns the array itself, not a copy, so a change a caller makes to it is seen by
			// every later caller.
			return general;
		}
	}
}
