/*
 * Supplies the quick tip entries as an array of QuickTipEntry.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Views;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
	public interface IQuickTips
	{
		QuickTipEntry[] GetQuickTipEntries();
	}
}
