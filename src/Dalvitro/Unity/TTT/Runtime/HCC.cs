/*
 * Every member is empty, so a GCC of this type attaches nothing to the target and its JB, KB and
 * Dispose do nothing.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class HCC : GCC, System.IDisposable
    {
        public HCC()
        {
        }

        public void IB(ISceneNode target)
        {
        }

        public void JB()
        {
        }

        public void Dispose()
        {
        }

        public void KB()
        {
        }
    }
}
