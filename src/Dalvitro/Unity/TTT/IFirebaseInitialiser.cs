using System;

namespace Dalvitro.Unity.TTT
{
    /// <summary>
    /// Gives the option to wait for Firebase to initialise before prompting the
    /// login/continue screen. If login is the first action, Firebase is initialised
    /// in time for it anyway. In case Firebase fails to initialise, don't hold things up.
    /// </summary>
    public interface IFirebaseInitialiser
    {
        /// <summary>
        /// onInitialised is also meant to run if Firebase fails, so startup is not held up.
        /// </summary>
        void WaitForInitialisation(Action onInitialised);
    }
}
