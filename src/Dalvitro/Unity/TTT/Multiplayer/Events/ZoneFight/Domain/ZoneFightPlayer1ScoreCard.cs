/*
 * Keeps player 1's running score with a combo multiplier that a miss resets to zero.
 */
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets.BatModifiers;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.Domain
{
	public class ZoneFightPlayer1ScoreCard
	{
		public byte Multiplier { get; private set; }
		public uint Score { get; private set; }

		public void Missed()
		{
			Multiplier = 0;
		}

		public void UpdateWith(byte points)
		{
			Multiplier++;
			// The multiplier rises before it is applied: hits of 10 and 10 give multipliers 1 and
			// 2, so the score goes to 10 and then to 30.
			Score = Score + (uint)points * Multiplier;
		}
	}
}
