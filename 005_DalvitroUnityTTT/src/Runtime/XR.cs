using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A sound effect: PB names it, SB is the node it plays on, RB, TB and UB set pitch, volume
    /// and looping. WB plays it after a delay, VB fades it and XB stops it; QB is raised when it
    /// ends.
    /// </summary>
    public interface XR : IDisposable
    {
        event Action<XR> QB;

        string PB { get; }

        float RB { set; }

        ISceneNode SB { get; }

        float TB { set; }

        bool UB { set; }

        void VB(float target, bool stopWhenFaded = true);

        void WB(float delay = 0f);

        void XB();
    }
}
