/*
 * Projects an aim point onto a fixed-height target plane and blends from origin toward it through
 * XK.LB; with no aim it returns the fallback and a zero target.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public static class EFC
	{
		private static float normalizeHeight(float height)
		{
			float range = 3.002f;
			float offset = height - 2.498f;
			// Maps height 2.498 to 0 and 5.5 to 1, since (5.5 − 2.498) / 3.002 = 1.
			return offset / range;
		}

		public static Vector3 BB(out Vector3 target, MD settings, Vector3? aim, Vector3 origin, Vector3 fallback, Vector3? velocity)
		{
			if (aim == null)
			{
				target = Vector3.zero;
				return fallback;
			}

			float height = origin.y;
			float slope = slopeBetween(aim.Value, origin);
			float t = normalizeHeight(height);
			float depth = GK.WB(t, -1.5f, -4.1959996f);
			float x = origin.x + depth * -slope;
			float z = depth;
			// An x outside ±2.5 is pulled back to ±2.4, just inside the bound.
			if (x < -2.5f)
				x = -2.4f;
			else if (x > 2.5f)
				x = 2.4f;
			target = new Vector3(x, 2.498f, z);
			return XK.LB(origin, target, blendFactor(velocity, settings));
		}

		private static float slopeBetween(Vector3 from, Vector3 to)
		{
			float dz = to.z - from.z;
			float dx = to.x - from.x;
			return dx / dz;
		}

		private static float blendFactor(Vector3? velocity, MD settings)
		{
			if (velocity == null)
				return settings.DB + 0.1f;
			float magnitude = LK.IB(velocity.Value, 0f).magnitude;
			return GK.WB(GK.CB(magnitude / 20f, 1f), settings);
		}
	}
}
