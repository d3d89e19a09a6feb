/*
 * Supplies a salt string per key, separately for local and cloud keys.
 */
namespace Dalvitro.Unity.TTT.Interfaces
{
    public interface IDatumSaltProvider
    {
        #region Public methods

        string GetForLocalKey(string key);

        string GetForCloudKey(string key);
        #endregion

    }
}
