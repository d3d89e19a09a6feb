/*
 * Computes a point at fixed height 3.5 from state.KB, shifted along z by 0.05 times state.QB; for
 * example, KB (1, 0, 2) and QB 10 give (1, 3.5, 2.5).
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PDD : RJC
    {
        public PDD()
        {
        }

        public override UnityEngine.Vector3 DB(GHD state)
        {
            UnityEngine.Vector3 result;
            float x;
            float y;
            float z;
            x = state.KB.x;
            y = 3.5f;
            z = state.KB.z + 0.05f * state.QB;
            result = new UnityEngine.Vector3(x, y, z);
            return result;
        }
    }
}
