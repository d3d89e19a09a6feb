using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A;

/// <summary>
/// Screen with four actions and no show callback.
/// </summary>
public interface LWE : LW, DW, IDisposable
{
    void UJ();

    void OL();

    void PL();

    void QL();
}
