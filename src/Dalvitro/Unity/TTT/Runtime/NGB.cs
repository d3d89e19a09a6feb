/*
 * Extends MGB and IDisposable, so an implementer supplies SB and Dispose along with an int event
 * TB, eight properties and three methods.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface NGB : MGB, IDisposable
    {
        event Action<int> TB;

        LMB UB { get; }
        int VB { get; set; }
        float WB { get; set; }
        VYB XB { get; }
        UMB YB { get; }
        PZ ZB { get; }
        int AC { get; }
        ONB BC { get; }

        void CC(int p0);
        void DC();
        void EC(int p0);
    }
}
