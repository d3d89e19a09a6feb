/*
 * Fetches remote configuration; each getter takes a default and returns a Func rather than the
 * value itself.
 */
using System;

namespace Dalvitro.Unity.TTT.Interfaces
{
    public interface IRemoteConfigAdapter
    {
        #region Public methods

        void Fetch();

        Func<int> GetInt(string key, int defaultValue);

        Func<bool> GetBool(string key, bool defaultValue);

        Func<float> GetFloat(string key, float defaultValue);

        Func<string> GetString(string key, string defaultValue);
        #endregion
    }
}
