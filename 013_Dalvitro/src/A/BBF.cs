using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A;

/// <summary>
/// Screen whose BJ takes a delay in seconds, 0 by default.
/// </summary>
public interface BBF : LW, DW, IDisposable
{
    void BJ(float delay = 0f);
}
