using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// One row of a scrolling list: shows a data index, and moves as the list scrolls, springs and
    /// stretches.
    /// </summary>
    public interface IScrollingRowNode : IDisposable
    {
        void Display(int index);

        void Scroll(float p);

        void SpringDown(float p);

        void SpringUp(float p);

        void StretchDown(float p);

        void StretchUp(float p);
    }
}
