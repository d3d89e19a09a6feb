using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A;

/// <summary>
/// Screen with two callback entry points, BJ and IM.
/// </summary>
public interface RAF : LW, DW, IDisposable
{
    void BJ(Action callback);

    void IM(Action callback);
}
