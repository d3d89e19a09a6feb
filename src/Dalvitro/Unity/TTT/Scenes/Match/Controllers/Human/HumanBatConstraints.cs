/*
 * Holds a Z range for the human bat, with preset ranges for rallies and for the service. The
 * parameterless constructor leaves MinZ and MaxZ at 0.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human
{
    public class HumanBatConstraints : IHumanBatConstraints
    {
        public static readonly IHumanBatConstraints InPlayConstraints = new HumanBatConstraints(-17.27f, -0.2f);
        public static readonly IHumanBatConstraints ServiceConstraints = new HumanBatConstraints(-7.2f, -4.3f);

        public HumanBatConstraints()
        {
        }

        public HumanBatConstraints(float minZ, float maxZ)
        {
            MaxZ = maxZ;
            MinZ = minZ;
        }

        public float MaxZ { get; private set; }

        public float MinZ { get; private set; }
    }
}
