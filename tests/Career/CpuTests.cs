/*
 * Checks two pieces of the computer opponent: where DontLeanOverTheTable aims the bat when it
 * plays from the near end, and how AveragingReturnPositionEstimater turns recorded shots into a
 * guess at the return and drops them once RecordPointComplete ends the point.
 */
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.BatPositionStrategies;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;
using Xunit;

namespace Tests.Career
{
	public class CpuTests
	{
		[Fact]
		public void AtTheNearEndTheCpuBatGoesToMeetABallComingAtIt()
		{
			// After the change of ends the computer plays from the near end, where its incoming ball moves toward -z.
			var bat = new Vector3(0f, 3.5f, -6f);
			var target = new DontLeanOverTheTable().CalculateTargetBatPosition(new CalculateTargetBatPositionParams(
				bat, new Vector3(1f, 3f, -2f), Vector3.zero, new Vector3(1f, 0f, -8f), Vector3.zero, Vector3.zero,
				new ColliderData(10f, 20f, 5f), -1));
			Assert.Equal(1.4f, target.x, 1);
			Assert.Equal(-5.2f, target.z, 1);
		}

		[Fact]
		public void TheCpuExpectsTheReturnWhereTheLastFourShotsWentUntilThePointIsOver()
		{
			var estimate = new AveragingReturnPositionEstimater();
			foreach (var x in new[] { 1f, 1f, 1f, 1f, 4f })
			{
				estimate.RecordShot(new Vector3(x, 0, x == 4f ? -20f : 4f));
			}
			var guess = estimate.Estimate(1, -1);
			Assert.Equal(1.375f, guess.x, 3);
			Assert.Equal(-(12f + 11.496f) / 4, guess.z, 3);
			Assert.Equal(0f, estimate.Estimate(0, 1).x);

			// After the point is over, the guess no longer draws on the recorded shots: x is 0 and
			// z is 5.496, whatever was recorded before.
			estimate.RecordPointComplete();
			guess = estimate.Estimate(1, 1);
			Assert.Equal(0f, guess.x);
			Assert.Equal(5.496f, guess.z, 3);
		}
	}
}
