/*
 * Returns y, passed through UJ.GB with 2.898 only when UJ.BB accepts both x (against -2.5 and
 * -0.100000024) and z (against 2.45 and 4.896).
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class ZQC : YQC
	{

		protected override float EB(float x, float y, float z)
		{
			bool xInRange = UJ.BB(x, -2.5f, -0.100000024f);
			bool zInRange = UJ.BB(z, 2.45f, 4.896f);
			bool condition = xInRange && zInRange;
			float result;
			if (condition)
			{
				result = UJ.GB(y, 2.898f);
			}
			else
			{
				result = y;
			}
			return result;
		}
	}
}
