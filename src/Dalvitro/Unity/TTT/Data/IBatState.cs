/*
 * Persisted lock state of one bat; only unlocking is exposed.
 */
namespace Dalvitro.Unity.TTT.Data
{
    public interface IBatState : ISerialisable
    {
        bool IsLocked { get; }

        bool IsUnLocked { get; }

        void Unlock();
    }
}
