/*
 * One row of the reward panel: a label, its value text and the value's y position, built by
 * AdRewardVM and read by AdRewardView.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.UI.AdReward
{
	public class Lines
	{
		public Lines(string label, string value, float valuePosition)
		{
			Label = label;
			Value = value;
			ValuePosition = valuePosition;
		}

		public string Label { get; }
		public string Value { get; }
		public float ValuePosition { get; }
	}
}
