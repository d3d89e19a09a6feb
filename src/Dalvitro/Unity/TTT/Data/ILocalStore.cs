/*
 * Marker for the local data store; it adds nothing to IDataStore.
 */
namespace Dalvitro.Unity.TTT.Data
{
    public interface ILocalStore : IDataStore
    {
    }
}
