/*
 * Routes input between registered receivers and named detectors. A detector is enabled, disabled
 * or removed by the name it was added under.
 */
using System;
using Dalvitro.Unity.Behaviours.InputDetectors;

namespace Dalvitro.Unity.Behaviours
{
    public interface IInputDispatcher : IDisposable
    {
        void AddDetector(string name, IInputDetector detector);

        void AddReceiver(IInputReceiver receiver);

        void DisableDetector(string name);

        void EnableDetector(string name);

        void RemoveDetector(string name);

        void RemoveReceiver(IInputReceiver receiver);
    }
}
