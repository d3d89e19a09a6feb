/*
 * Position source that returns the position given at construction and ignores the state argument.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ODD : RJC
    {
        private readonly UnityEngine.Vector3 position;

        public ODD(UnityEngine.Vector3 position)
        {
            this.position = position;
        }

        public override UnityEngine.Vector3 DB(GHD state)
        {
            return this.position;
        }
    }
}
