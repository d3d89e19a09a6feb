/*
 * Silent meta adapter: all logging is discarded, the version is a parameterless Version (0.0), and
 * GetDoFUrl returns null, so callers must handle a null URL.
 */
using System;

namespace Dalvitro.Unity.TTT.Interfaces
{
    public class NullMetaAdapter2 : IMetaAdapter
    {
        public Version GetAppVersion()
        {
            return new Version();
        }

        public string GetDoFUrl()
        {
            return null;
        }

        public void Log(string msg) {}
        public void LogError(string msg) {}
        public void LogWarning(string msg) {}
    }
}
