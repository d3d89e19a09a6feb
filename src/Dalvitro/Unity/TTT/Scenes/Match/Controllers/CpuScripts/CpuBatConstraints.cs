/*
 * Holds a fixed Z range for a CPU bat; the private constructor limits instances to
 * AvoidTheBallConstraints, with MinZ 5 and MaxZ 8.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts
{
	using Dalvitro.Unity.Extensions;

	public class CpuBatConstraints : ICpuBatConstraints
	{
		public static readonly ICpuBatConstraints AvoidTheBallConstraints =
			new CpuBatConstraints(5f, 8f);

		private CpuBatConstraints(float minZ, float maxZ)
		{
			MaxZ = maxZ;
			MinZ = minZ;
		}

		public float MaxZ { get; private set; }
		public float MinZ { get; private set; }
	}
}
