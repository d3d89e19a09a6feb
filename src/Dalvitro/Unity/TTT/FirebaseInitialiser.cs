/*
 * Runs the Firebase dependency check and lets callers queue actions until it finishes. The
 * constructor starts the asynchronous check. Its main-thread continuation sets the shared static
 * flag on success, runs the queued callbacks, then logs the default app options.
 * WaitForInitialisation runs an action at once if the flag is set, and otherwise queues it.
 */
using System;
using System.Collections.Generic;
using Firebase;
using Firebase.Analytics;
using Firebase.Extensions;
using Firebase.RemoteConfig;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Interfaces;
using Lanrimex.Core.Diagnostics;

namespace Dalvitro.Unity.TTT
{
    [Logger(LogLevels.Debug, "/logs/firebase.log")]
    public class FirebaseInitialiser : IFirebaseInitialiser
    {
        //---------------------------------------------------------------------

        #region Public Fields

        #endregion

        #region Private Fields

        private static bool initialised;

        #endregion

        //---------------------------------------------------------------------

        #region Public Properties

        #endregion

        #region Private Properties

        #endregion

        //---------------------------------------------------------------------

        #region Public Methods

        public FirebaseInitialiser()
        {
            // The flag is static, so once any instance has seen a successful check, later
            // instances skip the list, the logger and the dependency check. WaitForInitialisation
            // on such an instance always invokes its action directly.
            if(initialised)
            {
                return;
            }

            // The list must exist before the check starts, because WaitForInitialisation may queue
            // into it while the check is pending.
            initialisedCallbacks = new List<Action>();

            logger = this.Log();
            logger.Debug("Initializing...");

            // The continuation reads task.Result, so it runs only after the check finishes, and
            // callbacks then run on the main thread.
            FirebaseApp.CheckAndFixDependenciesAsync().ContinueWithOnMainThread(task => {
                HandleDependencyResult(task.Result);
            });
        }

        /// <summary>
        /// The action runs either right away on the caller's thread or later on the main thread, so
        /// callers cannot rely on either.
        /// </summary>
        public void WaitForInitialisation(Action onInitialised)
        {
            if(initialised)
            {
                // A null action is ignored here, and queued nulls are skipped the same way when
                // the queue is flushed.
                onInitialised?.Invoke();
            }
            else
            {
                initialisedCallbacks.Add(onInitialised);
            }
        }

        #endregion

        #region Internal Methods

        #endregion

        //---------------------------------------------------------------------

        #region Private Methods

        readonly IList<Action> initialisedCallbacks;

        readonly Lanrimex.Core.Diagnostics.Logger logger;

        void HandleDependencyResult(DependencyStatus dependencyStatus)
        {
            logger.Debug(">> CheckAndFixDependenciesAsync() << Result: {0}", dependencyStatus);

            // Any status other than Available leaves the flag false, but queued callbacks run
            // either way, so start-up is not held up.
            if(dependencyStatus == DependencyStatus.Available)
            {
                initialised = true;
            }
            InvokeAllCallbacks();

            var options = FirebaseApp.DefaultInstance.Options;

            // Only whether the API key is present is logged, not its value.
            logger.Debug("> ApiKey:          {0}", string.IsNullOrEmpty(options.ApiKey) ? "<none>" : "<set>");
            logger.Debug("> AppId:           {0}", options.AppId);
            logger.Debug("> DatabaseUrl:     {0}", options.DatabaseUrl);
            logger.Debug("> MessageSenderId: {0}", options.MessageSenderId);
            logger.Debug("> ProjectId:       {0}", options.ProjectId);
            logger.Debug("> StorageBucket:   {0}", options.StorageBucket);
        }

        void InvokeAllCallbacks()
        {
            foreach(var callback in initialisedCallbacks)
            {
                callback?.Invoke();
            }

            // The list is cleared after the loop because removing items while enumerating a List
            // would throw.
            initialisedCallbacks.Clear();
        }

        #endregion

    }
}
