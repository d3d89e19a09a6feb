using System;

namespace Dalvitro.Unity.TTT.Interfaces
{
    /// <summary>
    /// Provides access to app (meta) data, such as version number and logging.
    /// </summary>
    public interface IMetaAdapter
    {
        /// <summary>
        /// Returns the app version. The Log methods write messages at three levels.
        /// </summary>
        Version GetAppVersion();

        string GetDoFUrl();
        // ReSharper disable once InconsistentNaming
        void Log(string msg);

        void LogError(string msg);

        void LogWarning(string msg);
    }
}
