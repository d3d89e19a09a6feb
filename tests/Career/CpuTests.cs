using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;
using Xunit;

namespace Tests.Career
{
	public class CpuTests
	{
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

			estimate.RecordPointComplete();
			guess = estimate.Estimate(1, 1);
			Assert.Equal(0f, guess.x);
			Assert.Equal(5.496f, guess.z, 3);
		}
	}
}
