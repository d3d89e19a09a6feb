namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A screen view whose input its controller can lock (FQ) and unlock (GQ); KVE holds both.
    /// </summary>
    public interface ZDB
    {
        void FQ();
        void GQ();
    }
}
