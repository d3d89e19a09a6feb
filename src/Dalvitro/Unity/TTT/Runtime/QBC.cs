/*
 * An OBC that ignores the callbacks given to EB and returns itself, so FB and GB change nothing
 * and report nothing.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class QBC : OBC
    {
        public OBC EB(System.Action<int> onMultiplier, System.Action<int, UnityEngine.Vector3> onMultiplierAt)
            => this;

        public void FB()
        {
        }

        public void GB(UnityEngine.Vector3 position)
        {
        }
    }
}
