namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts
{
	using System;
	using Dalvitro.Unity.Extensions;
	using UnityEngine;
	using Widgets;
    
    public class CpuBatRotator : CpuScript
    {
		protected override void OnUpdate(ICpuBat bat)
		{
			if (paused)
				return;

			if (bat == null)
				throw new ArgumentNullException("bat");

			// Calculate Z rotation for when bat hits low ball.
			var lowOverTableRotation = GetLowOverTableZRotation(bat.Position);

			// Calculate Z rotation for any other time bat is in contact with ball.
			var standardRotation = GetStandardXCorrelatedZRotation(bat.Position);

			// Choose the greatest of the two values.
			var finalRotation = Mathf.Max(lowOverTableRotation, standardRotation);

			// Above 3.5 the result is scaled by y/14.4. For example, at y=7.2 a rotation of 90
			// becomes 45.
			AttenuateTheRotationIfReachingUpwards(bat.Y, ref finalRotation);

			// Reverse the rotation direction if striking a ball on the near side of the table.
			if (bat.X >= 0)
				finalRotation = 360f - finalRotation;

			bat.SetRotationZ(finalRotation);
		}

		private void AttenuateTheRotationIfReachingUpwards(float batY, ref float rotation)
		{
			if (batY <= 3.5f)
				return;

			rotation = rotation / 1.8f / 8f * batY;
		}

		private float GetLowOverTableZRotation(Vector3 batPos)
		{
			var withinTableZ = Mathf.Abs(batPos.z) < 4.796f;
			var isLow = batPos.y < 3.42f;
			var isInRange = withinTableZ && isLow;

			if (!isInRange)
				return 0;

			var rotation = (3.42f - batPos.y)
				/ 0.52f * 80f;

			return rotation;
		}

		private float GetStandardXCorrelatedZRotation(Vector3 batPos)
		{
			// Reaches 90 degrees at |x|=1.5 and is capped at 90 beyond that. For example, x=0.75
			// gives 45.
			return (90f * (batPos.x / 1.5f)).Abs().Cap(90f);
		}
	}
}
