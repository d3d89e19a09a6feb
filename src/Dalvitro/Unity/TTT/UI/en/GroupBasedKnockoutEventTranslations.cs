/*
 * Supplies the labels for a group-based knockout event, one getter per Text key. The three
 * group-stage exit texts are separate keys, so each can be worded independently.
 */
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.Translations;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class GroupBasedKnockoutEventTranslations : UI.Translations.Screens.Widget.IGroupBasedKnockoutEventTranslations
	{
		public LocalText ChampionshipPoint { get { return new LocalText (Text.GroupBasedKnockoutEvent_ChampionshipPoint); } }

		public LocalText GroupStageExit2Of4 { get { return new LocalText (Text.GroupBasedKnockoutEvent_GroupStageExit2Of4); } }

		public LocalText GroupStageExit3Of4 { get { return new LocalText (Text.GroupBasedKnockoutEvent_GroupStageExit3Of4); } }

		public LocalText GroupStageExit4Of4 { get { return new LocalText (Text.GroupBasedKnockoutEvent_GroupStageExit4Of4); } }
	}
}
