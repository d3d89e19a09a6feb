/*
 * Turns a power value and the line from b.LB to b.JB into a target point. DB runs four steps in
 * order. LimitPower returns power up to 1 unchanged. ProjectToTableEnd extends the line to z
 * 4.496. ClampTarget rewrites an x past 2.2 and derives z from power. BlendTarget then mixes that
 * target with a point on the line, weighted by power.
 */
using Dalvitro.Unity.TTT.Runtime.Utilities;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class DKC : WCB
	{
		private static float LimitPower(float a, float b)
		{
			if (a <= 1f)
			{
				return a;
			}
			return GK.CB(a, 1f);
		}

		private static Vector3 ClampTarget(float a, Vector3 b)
		{
			float x = b.x;
			float z = b.z;
			float maxX = 2.2f;
			float maxZ = 4.0959997f;
			if (GK.AB(x) > maxX)
			{
				x = maxX * GK.RB(x);
			}
			z = GK.WB(a, 0.5f, maxZ);
			if (z < 0f)
			{
				z = 1f;
			}
			return new Vector3(x, 2.498f, z);
		}

		private static Vector3 ProjectToTableEnd(ZJC a)
		{
			Vector3 start = LK.IB(a.LB, 0f);
			Vector3 end = LK.IB(a.JB, 0f);
			float deltaX = end.x - start.x;
			float endZ = end.z;
			float startZ = start.z;
			float deltaZ = endZ - startZ;
			float slope = deltaZ / deltaX;
			float distanceZ = 4.496f - startZ;
			float offsetX = distanceZ / slope;
			float targetX = start.x + offsetX;
			float targetZ = startZ + distanceZ;
			return new Vector3(targetX, 2.498f, targetZ);
		}

		/// <summary>
		/// centreX lies on the line from b.LB through c, distanceZ further along in z. GK.WB weighs
		/// it and 0.8 against c's x and z by power.
		/// </summary>
		private static Vector3 BlendTarget(float a, ZJC b, Vector3 c)
		{
			Vector3 start = LK.IB(b.LB, 0f);
			float deltaX = c.x - start.x;
			float deltaZ = c.z - start.z;
			float slope = deltaZ / deltaX;
			float startZ = start.z;
			float distanceZ = GK.AB(startZ);
			float offsetX = distanceZ / slope;
			float centreX = start.x + offsetX;
			float minZ = 0.8f;
			float targetX = c.x;
			float targetZ = c.z;
			return new Vector3(GK.WB(a, centreX, targetX), c.y, GK.WB(a, minZ, targetZ));
		}

		public Vector3 DB(float a, ZJC b, float d)
		{
			float power = DKC.LimitPower(a, d);
			Vector3 tableEnd = DKC.ProjectToTableEnd(b);
			Vector3 target = DKC.ClampTarget(power, tableEnd);
			Vector3 result = DKC.BlendTarget(power, b, target);
			return result;
		}
	}
}
