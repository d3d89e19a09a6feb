/*
 * Combines ZDB, QCB and IDisposable with a single CP method that takes an Action callback.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public interface RGF : ZDB, QCB, System.IDisposable
    {
        void CP(System.Action p0);
    }
}
