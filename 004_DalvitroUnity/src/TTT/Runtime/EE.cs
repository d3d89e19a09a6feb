using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// One row of a scrolling list: shows a data index, and moves as the list scrolls, springs and
    /// stretches.
    /// </summary>
    public interface EE : IDisposable
    {
        void JB(int index);

        void KB(float p);

        void LB(float p);

        void MB(float p);

        void NB(float p);

        void OB(float p);
    }
}
